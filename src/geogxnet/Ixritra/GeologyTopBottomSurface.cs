/*
 * Builds a grid of the chosen unit's top or bottom contact, in a chosen layer, across the selected
 * holes of a drill project, then shows it in the current 3D view. InitializeForm opens the project
 * into m_hDH and fills the combo boxes, and Run either shows the dialog or, when not interactive,
 * loads the saved settings of both INI groups into the controls before calling Execute. Execute
 * reads the contact points and grids them by minimum curvature, through a written control file and
 * a convex-hull mask, or through a serialised TIN and TINGRID.GX. It then optionally places holes
 * without a contact onto the grid and hands the result to v3dimg.gx. Changing the channel, unit,
 * surface or layer rebuilds the output grid name, and a channel change also reloads the unit list.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using System.Globalization;
using System.IO;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra
{
    namespace GX
    {
        namespace DrillHole
        {
            [Translation("drillhole", "GX")]
            public partial class GeologyTopBottomSurface : BaseForm
            {
                /// <summary>
                /// Equals the -1E+32 that the designer gives most real edit controls and their INI
                /// defaults, so a control still holding it counts as unset: its control-file field
                /// is written empty, the cell size is computed, and so on.
                /// </summary>
                private const double rDUMMY = -1e+32;
                /// <summary>
                /// Integer counterpart of rDUMMY; gclip and maxIter are always set to it, so their
                /// control-file fields are always written empty.
                /// </summary>
                private const int iDUMMY = -2147483647;

                /// <summary>
                /// Only builds the controls; m_hDH stays null until InitializeForm opens a project.
                /// </summary>
                public GeologyTopBottomSurface()
                {
                    InitializeComponent();
                }

                /// <summary>
                /// The pointer is passed straight to BaseForm; no drill project is opened here
                /// either.
                /// </summary>
                public GeologyTopBottomSurface(IntPtr pGeo)
                    : base(pGeo)
                {
                    InitializeComponent();
                }

                /// <summary>
                /// Called just before the form is shown.
                /// </summary>
                protected override void InitializeForm()
                {
                    // Paired with EndGrowFormDuringTranslation at the end of this method, around
                    // the translation and all the list filling that changes control text.
                    StartGrowFormDuringTranslation();

                    TranslateControls();
                    base.InitializeForm();

                    // Declared outside the try so the finally can dispose it; one list is created
                    // once and cleared before each combo box it fills.
                    CLST lstTemp = null;
                    try
                    {
                        // we are suppose to be in 3D display mode....
                        if (CSYS.iInteractive() != 0)
                        {
                            // Only the interactive case is checked: there must be a current map
                            // and it must be a 3D view, otherwise a message is shown and the run
                            // is cancelled. Non-interactive runs skip this check.
                            if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
                            {
                                Ixritra.Desktop.GXNet.CEMAP eMap;
                                eMap = Ixritra.Desktop.GXNet.CEMAP.Current();
                                if (eMap.iIs3DView() == 0)
                                {
                                    CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                                    CSYS.Cancel();
                                }
                            }
                            else
                            {
                                CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                                CSYS.Cancel();
                            }
                        }

                        string strPath = String.Empty;

                        // If we are interactive and there's a current drill, 
                        // or we're not interactive, use the current drill project.
                        if (Ixritra.Desktop.GXNet.CDH.iHaveCurrent() != 0 || 0 == CSYS.iInteractive())
                        {
                            // Both the interactive run with a current drill project and every
                            // non-interactive run need a current database; its name, obtained
                            // without activating it, is the path handed to CDH.Create.
                            if (Ixritra.Desktop.GXNet.CEDB.iHaveCurrent() == 0)
                                CSYS.Abort(_("You must have a drill project loaded to use this method."));
                            Ixritra.Desktop.GXNet.CEDB cdb = Ixritra.Desktop.GXNet.CEDB.CurrentNoActivate();
                            cdb.IGetName(ref strPath);
                            m_hDH = Ixritra.Desktop.GXNet.CDH.Create(strPath);
                        }
                        // or this is being treated as an interactive GX.
                        else
                        {
                            // Interactively, ask for one.
                            // 
                            // Check to see if the default drillhole directory exists and is the current default.
                            string strDir = String.Empty;
                            // With no current drill project, the browse starts in the saved DH
                            // PROJECT_DIR when that is set and exists, and in the directory
                            // returned by IGetDirectory(0) otherwise.
                            string strSysDir = String.Empty;
                            CSYS.GtString("DH", "PROJECT_DIR", ref strDir);
                            CSYS.IGetDirectory(0, ref strSysDir);
                            if (CSTR.iStrlen(strDir) == 0 || CSYS.iDirExist(strDir) == 0)
                                // start in default system directory
                                strDir = strSysDir;

                            strPath = strDir;
                            
                            // Declining the browse cancels the run; on acceptance strPath holds
                            // the chosen project, which is opened rather than created.
                            if (!PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project"), ref strPath, false))
                                CSYS.Cancel();

                            m_hDH = Ixritra.Desktop.GXNet.CDH.Open(strPath);
                        }

                        lstTemp = CLST.Create(128);

                        // only show from-to string channels
                        m_hDH.FromToDataLST("", lstTemp);
                        // The loop runs from the last item down so that DelItem never shifts an
                        // item still to be visited; going upward, deleting item 2 of 5 would move
                        // item 3 into the slot just checked. Items whose channel type is zero or
                        // more are removed.
                        int iNum = lstTemp.iSize();
                        String strChanTemp = String.Empty;
                        for (int iLst = iNum - 1; iLst >= 0; iLst--)
                        {
                            lstTemp.GtItem(0, iLst, ref strChanTemp);
                            if (m_hDH.iChanType(strChanTemp) >= 0)
                                lstTemp.DelItem(iLst);
                        }
                        // With no channel left the run aborts, so the channel combo box always
                        // gets at least one item.
                        if (lstTemp.iSize() == 0)
                            CSYS.Abort(_("No from-to string-type channels were found in the current drill project."));

                        // The INI refresh after Init lets a saved CHAN value replace the initial
                        // selection.
                        m_comboBoxControl_Chan.Init(lstTemp, 0);
                        iniGeoSurface.RefreshControl(m_comboBoxControl_Chan);
                        // The saved CHAN is also read directly so that the unit list can be filled
                        // for it; it is used only when it is still in the filtered list, and
                        // otherwise the unit list is left as it is here.
                        string strAutoChan = String.Empty;

                        //initialize with 'saved' data
                        CSYS.GtString("DHGEOSURFACE", "CHAN", ref strAutoChan);

                        if (strAutoChan.Length > 0 && lstTemp.iFindItem(0, strAutoChan) != -1)
                            LoadValueComboBox(strAutoChan);

                        // The item values "0" and "1" are what Execute parses as the surface
                        // index.
                        lstTemp.Clear();
                        lstTemp.AddItem(_("top"), "0");
                        lstTemp.AddItem(_("bottom"), "1");
                        m_comboBoxControl_Surface.Init(lstTemp, 1);
                        iniGeoSurface.RefreshControl(m_comboBoxControl_Surface);

                        // The values "0", "1" and "2" are parsed in Execute as the layer index and
                        // combined with the surface index.
                        lstTemp.Clear();
                        lstTemp.AddItem(_("first layer"), "0");
                        lstTemp.AddItem(_("second layer"), "1");
                        lstTemp.AddItem(_("last layer"), "2");
                        m_comboBoxControl_Layer.Init(lstTemp, 1);
                        iniGeoSurface.RefreshControl(m_comboBoxControl_Layer);

                        // Execute treats any value other than "1" as minimum curvature.
                        lstTemp.Clear();
                        lstTemp.AddItem(_("minimum curvature"), "0");
                        lstTemp.AddItem(_("natural-neighbour TIN"), "1");
                        m_comboBoxControl_GriddingMethod.Init(lstTemp, 1);
                        iniGeoSurface.RefreshControl(m_comboBoxControl_GriddingMethod);

                        // A colour table is supplied only when none is saved: the global
                        // MONTAJ.DEFAULT_COLOUR is read, colour.tbl is used if that call returns
                        // 1, and the result is saved under DHGEOSURFACE TABLE before the control
                        // is refreshed from it.
                        string strTable = String.Empty;
                        CSYS.GtString("DHGEOSURFACE", "TABLE", ref strTable);
                        if (strTable.Length == 0)
                        {
                            if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strTable) == 1)
                            {
                                strTable = TranslateForm._n("colour.tbl");
                            }

                            CSYS.SetString("DHGEOSURFACE", "TABLE", strTable);
                            iniGeoSurface.RefreshControl(colourTable);
                        }
                    }
                    finally
                    {
                        // Runs on every exit from the try, including Abort and Cancel calls that
                        // leave the method early.
                        if (lstTemp != null)
                            lstTemp.Dispose();
                    }

                    EndGrowFormDuringTranslation();
                }

                /// <summary>
                /// Validates the state of the dialog by making sure all the required fields have been filled
                /// </summary>
                /// <returns>ref string - concatenated string of validation messages that occurred</returns>
                /// <returns>bool - true if validation succeeds, otherwise returns false</returns>
                public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
                {
                    // No checks are added here; the result is exactly that of the base class, with
                    // its messages in strINIError.
                    bool bRetVal = true;
                    if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                        bRetVal = false;

                    return bRetVal;
                }

                [CGX("")]
                public void Run()
                {
                    // Starts as OK so that a non-interactive run, which never shows the dialog,
                    // goes on to Execute.
                    DialogResult dr = DialogResult.OK;
                    try
                    {
                        InitializeForm();
                        if (0 != CSYS.iInteractive())
                            dr = ShowDialog();
                        else
                        {
                            // Non-interactive runs load both INI groups into the controls here,
                            // because Execute reads every value from the controls.
                            iniGeoSurface.RefreshControls();
                            iniLithoVoxel.RefreshControls();
                        }
                    }
                    catch (ApplicationException appEx)
                    {
                        // An ApplicationException with an empty message is treated as a cancel and
                        // skips Execute; one with text aborts with that text.
                        if (appEx.Message.Length > 0)
                            CSYS.Abort(appEx.Message);
                        else
                            dr = DialogResult.Cancel;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is aborted with its message wrapped by
                        // CreateGXFailureMessage.
                        CSYS.Abort(CreateGXFailureMessage(ex.Message));
                    }

                    if (dr == DialogResult.OK)
                    {
                        try
                        {
                            Execute();
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from Execute with an empty message end the run silently.
                            if (ex.Message.Length > 0)
                                CSYS.Abort(ex.Message);
                        }
                    }
                }


                private void Execute()
                {
                    // Validation is repeated here because a non-interactive run never reaches the
                    // OK handler.
                    string strMessages = String.Empty;
                    // Validate all controls
                    if (!bValidateDialog(ref strMessages,
                                         false) // don't use error provider control
                        )
                        CSYS.Abort(strMessages);

                    // Saved so it can be restored after child GXs are run with interactive mode
                    // switched off, and so later steps can tell an interactive run from a scripted
                    // one.
                    int iOldInteractive = CSYS.iInteractive();

                    string strSrf = m_comboBoxControl_Surface.strGetValue();
                    int iSrf = int.Parse(strSrf);
                    string strLayer = m_comboBoxControl_Layer.strGetValue();
                    int iLayer = int.Parse(strLayer);
                    // Packs surface and layer into one selector in the range 0 to 5; for example
                    // bottom (1) of the last layer (2) gives 1 + 2 * 2 = 5, and top of the first
                    // layer gives 0.
                    int iWT = iSrf + (iLayer * 2);

                    // HoleLST fills this with the selected holes; column 1 holds the hole number
                    // used later by iFindHoleIntersection, and the list order sets the index of
                    // each hole in the contact vectors.
                    CLST lstPar = CLST.Create(84);
                    m_hDH.HoleLST(lstPar);
                    // Fewer than three selected holes aborts before any contacts are read.
                    int iHoles = lstPar.iSize();
                    if (iHoles < 3)
                        CSYS.Abort(_("At least three holes must be selected to create a geological surface."));

                    // grid info
                    string strGridFile = m_fileEditControl_Grid.strFilePath();
                    string strGridPath = String.Empty;
                    string strGridFilename = String.Empty;
                    string strGridName = String.Empty;

                    // Get separate parts of filename.
                    CSTR.IFileNamePart(strGridFile, ref strGridPath, 3);
                    CSTR.IFileNamePart(strGridFile, ref strGridFilename, 2);
                    // Of these parts only strGridName is used later, as the base name of the TIN
                    // file.
                    CSTR.IFileNamePart(strGridFile, ref strGridName, 0);

                    double dGap = m_editRealControl_Gap.dGetValue();

                    // Filled by GetGeologyContacts; the later intersection loop treats vv1 as X,
                    // vv2 as Y and vv3 as Z.
                    CVV vv1 = CVV.Create(1, 0);
                    CVV vv2 = CVV.Create(1, 0);
                    CVV vv3 = CVV.Create(1, 0);

                    m_hDH.GetGeologyContacts(lstPar,
                                             m_comboBoxControl_Chan.strGetName(),
                                             m_comboBoxControl_Geology.strGetName(),
                                             iWT, dGap, vv1, vv2, vv3);

                    // no contacts found?  
                    CST stTemp = CST.Create();
                    // Item 0 of the statistics of vv1 is treated as the contact count: below 3 the
                    // run aborts, and for 0, 1 or 2 a sentence naming the count is added to the
                    // message.
                    stTemp.DataVV(vv1);
                    Double dVal = stTemp.rGetInfo(0);
                    if (dVal < 3)
                    {
                        String strMsg = _("At least three contacts with the selected holes\r\n are required to create a surface.\r\n");
                        if (dVal == 0)
                            strMsg = String.Format(_("{0}None was found."), strMsg);
                        else if (dVal == 1)
                            strMsg = String.Format(_("{0}Only one was found."), strMsg);
                        else if (dVal == 2)
                            strMsg = String.Format(_("{0}Only two were found."), strMsg);

                        CSYS.Abort(strMsg);
                    }

                    // The project's projection is passed to the minimum-curvature gridding.
                    CIPJ ipj = CIPJ.Create();
                    m_hDH.GetIPJ(ipj);

                    // Any value other than 1 becomes 0, so only the two branches below are
                    // possible.
                    int iGriddingMethod = int.Parse(m_comboBoxControl_GriddingMethod.strGetValue());
                    if (iGriddingMethod != 1)
                        iGriddingMethod = 0;     // Minimum curvature.

                    // An unset cell size is computed from the selection extent;
                    // dCalculateDefaultCellSize returns -1.0 if that fails, and that value is used
                    // as it stands.
                    double dCellSize = m_editRealControl_CS.dGetValue();
                    if (dCellSize == rDUMMY)
                        dCellSize = dCalculateDefaultCellSize();

                    if (iGriddingMethod == 0)  // minimum curvature
                    {
                        // Writes the minimum-curvature control file one line at a time in a fixed
                        // order, with the field names after each "/"; an empty field between
                        // commas leaves that setting unset.
                        CWA wa = CWA.Create("_rangrid.con", 0);
                        string strLine = TranslateForm._n("{0}     / cs");
                        // The cell size is formatted with the invariant culture, as are the lines
                        // below. The control file is read as comma-separated text, so a comma
                        // decimal separator here would split the value.
                        strLine = String.Format(System.Globalization.CultureInfo.InvariantCulture, strLine, dCellSize);
                        wa.Puts(strLine);
                        wa.NewLine();
                        wa.Puts(TranslateForm._n("         / xmin,ymin,xmax,ymax,bclip"));
                        wa.NewLine();
                        wa.Puts(TranslateForm._n(",,,0     / chan,zb,zm,logopt,logmin"));
                        wa.NewLine();

                        // Only the BKD and SRD values come from the controls; the surface value,
                        // weight channel and edge clip are always unset here, and the last field
                        // is always 0.
                        double rsrf = rDUMMY;
                        double rBKD = m_editRealControl_BKD.dGetValue();
                        double rSRD = m_editRealControl_SRD.dGetValue();
                        String chanWT = String.Empty;
                        int gclip = iDUMMY;

                        String strTemp1 = (rsrf == rDUMMY ? String.Empty : rsrf.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        String strTemp2 = (rBKD == rDUMMY ? String.Empty : rBKD.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        String strTemp3 = (rSRD == rDUMMY ? String.Empty : rSRD.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        String strTemp4 = (gclip == iDUMMY ? String.Empty : gclip.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        String strTemp5 = (0.0.ToString(System.Globalization.CultureInfo.InvariantCulture));

                        strLine = TranslateForm._n("{0},{1},{2},{3},{4},{5}     / idsf,bkd,srd,iwt,edgclp,wtslp");
                        // Every field is already an invariant-culture string, so the format
                        // provider does not matter; for example BKD unset and SRD 50 give
                        // ",,50,,,0" before the field names.
                        strLine = String.Format(null, strLine, strTemp1, strTemp2, strTemp3, chanWT, strTemp4, strTemp5);
                        wa.Puts(strLine);
                        wa.NewLine();

                        double ptol = rDUMMY;
                        double ltol = rDUMMY;
                        int maxIter = iDUMMY;
                        // Tension is the only value on this line taken from a control; for example
                        // a tension of 0.25 gives ",,,0.25,16" before the field names.
                        double ti = m_editRealControl_Tension.dGetValue();

                        strTemp1 = (ptol == rDUMMY ? String.Empty : ptol.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        strTemp2 = (ltol == rDUMMY ? String.Empty : ltol.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        strTemp3 = (maxIter == iDUMMY ? String.Empty : maxIter.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        strTemp4 = (ti == rDUMMY ? String.Empty : ti.ToString(System.Globalization.CultureInfo.InvariantCulture));

                        strLine = TranslateForm._n("{0},{1},{2},{3},{4}     / tol,pastol,itrmax,ti,icgr,direct");
                        strLine = String.Format(null, strLine, strTemp1, strTemp2, strTemp3, strTemp4, "16");
                        wa.Puts(strLine);
                        wa.NewLine();
                        
                        // Disposing the writer closes the control file before RunVV reads it.
                        wa.Dispose();

                        CSYS.Progress(1);
                        CSYS.ProgName(_("Gridding contact surface"), 1);
                        // Grids the contacts into a temporary grid, which is masked into the final
                        // grid file below.
                        Ixritra.Desktop.GXNet.CRGRD.RunVV(vv1, vv2, vv3, ipj, "_rangrid.con", "_TempSurfaceGrid.grd");

                        // The convex hull of the contact points becomes the mask polygon for the
                        // temporary grid.
                        Ixritra.Desktop.GXNet.CTIN tin = Ixritra.Desktop.GXNet.CTIN.Create(vv1, vv2, vv3);
                        CPLY ply = CPLY.Create();
                        tin.GetConvexHull(ply);
                        
                        CIMG imgTemp = CIMG.CreateFile(-32767, "_TempSurfaceGrid.grd", 0);

                        imgTemp.iNX();
                        imgTemp.iNY();
                        imgTemp.iQueryKX();

            
                        double x0 = 0;
                        double y0 = 0;
                        double dx = 0;
                        double dy = 0;
                        double rot = 0;

                        // Cell size, origin and rotation are read and the image is disposed, so
                        // the temporary grid can be masked and then deleted.
                        imgTemp.GetInfo(ref dx, ref dy, ref x0, ref y0, ref rot);
                        imgTemp.Dispose();

                        // GridMask writes the masked copy to the user's grid path, after which the
                        // temporary grid is deleted.
                        CIMU.GridMask("_TempSurfaceGrid.grd", strGridFile, ply, 1);
                        CSYS.iDeleteGridFile("_TempSurfaceGrid.grd");
                     }
                    else // natural-neighbour TIN interpolation
                    {
                        // The TIN branch serialises the contact TIN to a file named after the grid
                        // with a tin extension, and TINGRID.GX then grids that file.
                        Ixritra.Desktop.GXNet.CTIN tin = Ixritra.Desktop.GXNet.CTIN.Create(vv1, vv2, vv3);
   
                        string strRawDAPModelFile = String.Empty;
                        CSTR.IFileExt(strGridName, "tin", ref strRawDAPModelFile, 1);

                        CBF bf = CBF.Create(strRawDAPModelFile, 1);
                        tin.Serial(bf);
                        bf.Dispose();
                        
                        tin.Dispose();

                        // Interactive mode is switched off so TINGRID.GX uses the TINGRID settings
                        // written below without prompting; the saved mode is restored afterwards.
                        CSYS.SetInteractive(0);
                        CSYS.SetString("TINGRID", "FILE", strRawDAPModelFile);
                        CSYS.SetString("TINGRID", "GRID", strGridFile);
                        CSYS.SetInt("TINGRID", "METHOD", 1);
                        CSYS.SetReal("TINGRID", "CELL", dCellSize);

                        //Start the Grid
                        CSYS.Progress(1);
                        CSYS.ProgName(_("Gridding contact surface"), 1);

                        CSYS.iRunGX("TINGRID.GX");

                        // restore
                        CSYS.SetInteractive(iOldInteractive);
                    }

                    // The non-contact step runs when the radius is unset or positive; a radius of
                    // 0 skips it, and an unset radius is passed through to PunchGridHoles as
                    // rDUMMY.
                    double dRadius = m_editRealControl_NCRadius.dGetValue();
                    if (dRadius == rDUMMY || dRadius > 0)
                    {
                        double dEX = 0.0;
                        double dEY = 0.0;
                        CIMG imgZ = CIMG.CreateFile(-32767, strGridFile, 2);
                        CSYS.ProgName(_("Locating non-contact holes on the surface"), 1);
                        
                        // Retrieve actual intersection coordinates for dummy values
                        for (int i = 0; i < iHoles; i++)
                        {
                            // This loop assumes vv3 has at least iHoles entries; a dummy Z with no
                            // intersection is left as it is.
                            CSYS.ProgUpdateL(i, iHoles);
                            Double dZ = vv3.rGetReal(i);
                            // A dummy Z marks a hole with no contact of the chosen unit. Where the
                            // hole meets the grid, the intersection replaces the dummy Z, X and Y.
                            // The loop assumes vv1 holds one entry per selected hole, in hole-list
                            // order.
                            if (dZ == rDUMMY)
                            {
                                int iHole = lstPar.iGetInt(1, i);
                                if (m_hDH.iFindHoleIntersection(iHole, imgZ, ref dZ, ref dEX, ref dEY).Equals(1))
                                {
                                    vv3.SetReal(i, dZ);
                                    vv1.SetReal(i, dEX);
                                    vv2.SetReal(i, dEY);
                                }
                            }
                        }
                        // The updated contact vectors, including holes placed by intersection, are
                        // handed to PunchGridHoles together with the final grid.
                        m_hDH.PunchGridHoles(imgZ, vv1, vv2, vv3, dRadius);
                        // The drill project handle is released only in this branch, and nothing
                        // later in Execute uses it.
                        m_hDH.Dispose();
                        imgZ.Dispose();
                    }

                    if (ipj != null)
                        ipj.Dispose();
                    ipj = null;

                    // Closes the progress display started by whichever gridding branch ran.
                    CSYS.Progress(0);

                    // Add grid and image to the map if there is a current one.
                    if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 1)
                    {
                        Ixritra.Desktop.GXNet.CEMAP eMap = Ixritra.Desktop.GXNet.CEMAP.Current();

                        String strViewName = String.Empty;
                        // An interactive run saves the current 3D view name; a scripted run reuses
                        // the saved name and falls back to the current view when none is saved.
                        if (iOldInteractive != 0) // if interactive
                        {
                            eMap.IGet3DViewName(ref strViewName);
                            CSYS.SetString("DHGEOSURFACE", "VIEW", strViewName); // save for next time
                        }
                        else // if automatically using this gx
                        {
                            CSYS.GtString("DHGEOSURFACE", "VIEW", ref strViewName); // try to retrieve from last time
                            if (strViewName.Length == 0) // if not found
                                eMap.IGet3DViewName(ref strViewName); // get current view name
                        }

                        String strclr = colourTable.ZoneFile;

                        // GRID and IMAGE
                        CSYS.SetString("V3DIMG", "GRID", strGridFile);
                        CSYS.SetString("V3DIMG", "IMAGE", strGridFile);

                        // METHOD
                        CSYS.SetString("V3DIMG", "METHOD", "0");

                        // TABLE
                        CSYS.SetString("V3DIMG", "TABLE", strclr);

                        // CONTOUR
                        CSYS.SetString("V3DIMG", "CONTOUR", "");

                        // BRIGHT
                        CSYS.SetString("V3DIMG", "BRIGHT", "0");

                        // PLANEBASE
                        CSYS.SetString("V3DIMG", "PLANEBASE", "0.0");

                        // GRIDBASE
                        CSYS.SetString("V3DIMG", "GRIDBASE", "0.0");

                        // GRIDSCALE
                        CSYS.SetString("V3DIMG", "GRIDSCALE", "1.0");

                        // GRIDMIN
                        CSYS.SetString("V3DIMG", "GRIDMIN", "");

                        // GRIDMAX
                        CSYS.SetString("V3DIMG", "GRIDMAX", "");

                        // GRIDSAMPLE
                        CSYS.SetString("V3DIMG", "GRIDSAMPLE", "128");

                        // VIEW
                        CSYS.SetString("V3DIMG", "VIEW", strViewName);

                        // Run with interactive mode off so v3dimg.gx takes the settings above
                        // without asking, then the saved mode is restored.
                        CSYS.SetInteractive(0);
                        CSYS.iRunGX("v3dimg.gx");

                        CSYS.SetInteractive(iOldInteractive);
                    }

                    // Only interactive runs register the new grid as a project document.
                    if (iOldInteractive != 0) // if interactive
                        Ixritra.Desktop.GXNet.CPROJ.iAddDocument(strGridFile, "Grid", 0);
                }



                /// <summary>
                /// Called when OK button event fires.
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void m_btnOK_Click(object sender, EventArgs e)
                {
                    try
                    {
                        // A failed check sets DialogResult to None, which keeps the dialog open
                        // even though the button's DialogResult is OK.
                        if (!bValidateDialog())
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }

                        // Saving both groups to disk is what a later non-interactive run reads
                        // back through RefreshControls.
                        iniGeoSurface.SyncDiskToMatchCurrentControls();
                        iniLithoVoxel.SyncDiskToMatchCurrentControls();
                    }
                    catch (Exception ex)
                    {
                        // Any failure while validating or saving is shown in a message box, the
                        // error state is cleared with iClearErrAP, and the dialog stays open.
                        if (ex.Message.Length > 0)
                            MessageBox.Show(ex.Message, Text,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);

                        CSYS.iClearErrAP();

                        DialogResult = DialogResult.None;
                    }
                }

                /// <summary>
                /// Fills the unit combo box with the unique values of the channel, each added with
                /// an empty value string so that only item names matter, and selects the first
                /// value. An empty channel name clears the list instead.
                /// </summary>
                private void LoadValueComboBox(String strChan)
                {
                    string strStgVal = String.Empty;
                    CLST lstVal = CLST.Create(64);

                    if (strChan.Length > 0)
                    {
                        int iChanType = m_hDH.iChanType(strChan);
                        // The vector takes the channel's own type so GetUniqueChannelItems can
                        // fill it, and each item is then read back as a string.
                        CVV vvTemp = CVV.CreateExt(iChanType, 0);

                        m_hDH.GetUniqueChannelItems(strChan, 1, vvTemp);

                        int iRows = vvTemp.iLength();

                        for (int i = 0; i < iRows; i++)
                        {
                            vvTemp.IGetString(i, ref strStgVal);
                            lstVal.AddItem(strStgVal, "");
                        }

                        m_comboBoxControl_Geology.Init(lstVal, 0);

                        // select the first row
                        if (iRows > 0)
                        {
                            vvTemp.IGetString(0, ref strStgVal);
                            m_comboBoxControl_Geology.SetName(strStgVal);
                        }
                    }
                    else // get rid of all the items in the list.
                        m_comboBoxControl_Geology.Init(lstVal, 0);

                    // Records which channel the list was built for, so the channel handler can
                    // skip a reload when the name has not changed.
                    m_strChan = strChan;

                    // Refreshing after SetName lets iniGeoSurface apply a saved GEOLOGY value over
                    // the first-row selection.
                    iniGeoSurface.RefreshControl(m_comboBoxControl_Geology);
                }

                /// <summary>
                /// Starts empty, so the first non-empty channel selection always triggers a reload.
                /// </summary>
                private String m_strChan = String.Empty;

                private void m_comboBoxControl_Chan_SelectedValueChanged(object sender, EventArgs e)
                {
                    // The unit list is reloaded only for a new channel name, but the grid name is
                    // rebuilt on every change.
                    string strAutoChan = m_comboBoxControl_Chan.strGetName();

                    if (!strAutoChan.Equals(m_strChan))
                        LoadValueComboBox(strAutoChan);

                    MakeGridName();
                }

                /// <summary>
                /// Handler for the calculator button beside the cell size; it overwrites whatever
                /// value the field holds.
                /// </summary>
                private void AutoCellSize(object sender, EventArgs e)
                {
                    m_editRealControl_CS.SetValue(dCalculateDefaultCellSize());
                }

                /// <summary>
                /// Rebuilds the output file name from channel, unit, surface and layer, keeping the
                /// path and the other parts of the current grid path. With channel "Lith [units]",
                /// unit "GRAN", surface "top" and layer "first layer" the base name becomes
                /// "Lith_GRAN_top_first".
                /// </summary>
                private void MakeGridName()
                {
                    // Retrieve item names not alias.
                    String strChan = m_comboBoxControl_Chan.strGetName();
                    String strGeology = m_comboBoxControl_Geology.strGetName();
                    String strSurface = m_comboBoxControl_Surface.strGetName();
                    String strLayer = m_comboBoxControl_Layer.strGetName();

                    String strLayer2 = String.Empty;

                    // The layer name is matched against the translated item text and mapped to an
                    // untranslated short word; if none matches, strLayer2 stays empty and the name
                    // ends with "_".
                    if (strLayer.Equals(_("first layer")))
                        strLayer2 = TranslateForm._n("first");
                    else if (strLayer.Equals(_("second layer")))
                        strLayer2 = TranslateForm._n("second");
                    else if (strLayer.Equals(_("last layer")))
                        strLayer2 = TranslateForm._n("last");

                    // grid info
                    string strGridFile = m_fileEditControl_Grid.strFilePath();
                    string strGridPath = String.Empty;
                    string strGridFilename = String.Empty;
                    string strGridExt = String.Empty;
                    string strGridChan = String.Empty;

                    // Get separate parts of filename.
                    CSTR.IFileNamePart(strGridFile, ref strGridPath, 3);
                    CSTR.IFileNamePart(strGridFile, ref strGridFilename, 2);
                    CSTR.IFileNamePart(strGridFile, ref strGridExt, 1);
                    CSTR.IFileNamePart(strGridFile, ref strGridChan, 4);

                    // strip a trailing " [...]" from the channel name
                    int iSpace = strChan.IndexOf(" [");
                    // The cut is made only when " [" appears after at least one character, so a
                    // name starting with " [" is kept whole.
                    if (iSpace > 0)
                        strChan = strChan.Substring(0, iSpace);

                    String strChanSrfLay = strChan;
                    // The unit is appended only when present, while surface and layer are appended
                    // as a pair, so an empty unit gives for example "Lith_top_first".
                    if (strChanSrfLay.Length > 0 && strGeology.Length > 0)
                        strChanSrfLay = String.Format(null, "{0}_{1}", strChanSrfLay, strGeology);
                    if (strChanSrfLay.Length > 0 && strSurface.Length > 0)
                        strChanSrfLay = String.Format(null, "{0}_{1}_{2}", strChanSrfLay, strSurface, strLayer2);

                    // With an empty channel name the grid path is left unchanged.
                    if (strChanSrfLay.Length > 0)
                    {

                        // An empty extension or part-4 value defaults to "grd" before the parts
                        // are recombined.
                        if (strGridExt.Length == 0)
                            strGridExt = TranslateForm._n("grd");
                        if (strGridChan.Length == 0)
                            strGridChan = TranslateForm._n("grd");

                        CSTR.IFileCombineParts(strGridPath, strGridFilename,
                                                                     strChanSrfLay, strGridExt, strGridChan,
                                                                     ref strGridFile);

                        m_fileEditControl_Grid.SetFilePath(strGridFile);
                    }
                }

                /// <summary>
                /// Computes a cell size from the extent of the selected holes, passing the lower
                /// corner then the upper corner, although ComputeSelExtent returns them as
                /// lower/upper pairs per axis. On any exception the message is shown and -1.0 is
                /// returned.
                /// </summary>
                private double dCalculateDefaultCellSize()
                {
                    try
                    {
                        double lower_x = 0, lower_y = 0, lower_z = 0;
                        double upper_x = 0, upper_y = 0, upper_z = 0;

                        m_hDH.ComputeSelExtent(ref lower_x, ref upper_x,
                                               ref lower_y, ref upper_y,
                                               ref lower_z, ref upper_z);

                        return CVOX.rComputeCellSize(lower_x, lower_y, lower_z,
                                                     upper_x, upper_y, upper_z);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Length > 0)
                            MessageBox.Show(ex.Message, _("3D Gridding"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    }
                    return -1.0;
                }

                /// <summary>
                /// A change of unit, surface or layer only renames the output grid.
                /// </summary>
                private void m_comboBoxControl_Geology_SelectedValueChanged(object sender, EventArgs e)
                {
                    MakeGridName();
                }

                private void m_comboBoxControl_Surface_SelectedValueChanged(object sender, EventArgs e)
                {
                    MakeGridName();
                }

                private void m_comboBoxControl_Layer_SelectedValueChanged(object sender, EventArgs e)
                {
                    MakeGridName();
                }

                /// <summary>
                /// Compares the translated item name; for TIN the group box is disabled and its
                /// three edit fields hidden, because those values are written only into the
                /// minimum-curvature control file.
                /// </summary>
                private void m_comboBoxControl_GriddingMethod_SelectedValueChanged(object sender, EventArgs e)
                {
                    String strGriddingMethod = m_comboBoxControl_GriddingMethod.strGetName();

                    if (strGriddingMethod.Equals(_("natural-neighbour TIN")))
                    {
                        m_groupBoxControlGriddingOptions.Enabled = false;
                        m_editRealControl_BKD.Visible = false;
                        m_editRealControl_SRD.Visible = false;
                        m_editRealControl_Tension.Visible = false;
                    }
                    else // minimum curvature
                    {
                        m_groupBoxControlGriddingOptions.Enabled = true;
                        m_editRealControl_BKD.Visible = true;
                        m_editRealControl_SRD.Visible = true;
                        m_editRealControl_Tension.Visible = true;
                    }
                }
            }
        }
    }
}
