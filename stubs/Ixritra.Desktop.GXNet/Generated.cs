// Stand-in for the desktop host's GX API: the members its callers use, each with the name, argument
// count and types, ref/out and result that the call sites give. Plain: outputs and
// results are the empty value, handles are new empty handles.
using System;
using System.Windows.Forms;
using System.Drawing;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CARCDB : CHANDLE
    {
        internal CARCDB() : base() { }
        public CDAT CreateDAT(string p0, string p1, string p2) { return new CDAT(); }
        public CDAT CreateDAT3D(string p0, string p1, string p2, string p3) { return new CDAT(); }
        public int ExportToDB(CDB p0, string p1, string p2) { return 0; }
        public void FieldLST(CLST p0) {  }
        public void GetIPJ(CIPJ p0) {  }
        public int iExistField(object p0) { return 0; }
        public int iGetIUnknown() { return 0; }
        public int iImportChemDatabaseWizard(string p0, int p1) { return 0; }
        public static CARCDB FromIUnknown(object p0) { return new CARCDB(); }
        public static CARCDB SelTblExGUI(ref int p0) { return new CARCDB(); }
    }

    public partial class CARCDH : CHANDLE
    {
        internal CARCDH() : base() { }
        public static void GetCurrentStringFileGDB(ref string p0) { p0 = ""; }
        public static void SetProject(string p0, string p1) {  }
        public static int SetStringFileGDB(string p0) { return 0; }
        public static void StopEditingStringFileGDB() {  }
        public static int iHasStringFileGDBEdits() { return 0; }
        public static int iIsValidFGDBFileName(string p0) { return 0; }
        public static int iIsValidFeatureClassName(string p0) { return 0; }
        public static int sPromptForESRISymbol(IWin32Window p0, string p1, object p2, ref string p3, ref int p4, ref int p5) { p3 = ""; return 0; }
    }

    public partial class CARCMAP : CHANDLE
    {
        internal CARCMAP() : base() { }
        public static void DisplayIn3DView(string p0) {  }
        public static int GetCurrentDocumentInfo(ref string p0, ref string p1, ref string p2) { p0 = ""; p1 = ""; p2 = ""; return 0; }
        public static int GetIPJForPredefinedEsriGCS(CIPJ p0, int p1) { return 0; }
        public static int GetIPJForPredefinedEsriPCS(CIPJ p0, int p1) { return 0; }
        public static void GetSelectedLayerInfo(int p0, ref string p1, ref string p2) { p1 = ""; p2 = ""; }
        public static CARCMAP LoadLYR(object p0) { return new CARCMAP(); }
        public static CARCMAP LoadMap(string p0, string p1, string p2, string p3, object p4, object p5) { return new CARCMAP(); }
        public static CARCMAP LoadMap(string p0, string p1, string p2, string p3, int p4, int p5, int p6) { return new CARCMAP(); }
        public static CARCMAP LoadRaster(string p0) { return new CARCMAP(); }
        public static CARCMAP LoadShape(string p0, string p1, string p2) { return new CARCMAP(); }
        public static int MapViewToShape(string p0, string p1, string p2, CLST p3) { return 0; }
        /// <summary>
        /// Leaves both sizes as the caller passed them in this stub, unlike the host, which writes
        /// the map's size into them.
        /// </summary>
        public static void QuerySize(ref double p0, ref double p1) {  }
        public static int ShowLayerByNameIn3D(string p0, string p1, string p2) { return 0; }
        public static void ShowSelectedLayersIn3D() {  }
        public static int iGetNumberOfSelectedLayers() { return 0; }
        public static int iLoadMAP(string p0, string p1, string p2, int p3) { return 0; }
        public static int iLoadSPF(string p0, int p1) { return 0; }
        public static int iLoadShape(string p0, int p1) { return 0; }
    }

    public partial class CDH : CHANDLE
    {
        internal CDH() : base() { }
        public void AddSurveyTable(int p0) {  }
        public void AssayLST(CLST p0) {  }
        public void ComputeHoleXYZ(int p0) {  }
        /// <summary>
        /// Leaves all six extent values as passed in this stub, unlike the host, which computes
        /// them from the selected holes.
        /// </summary>
        public void ComputeSelExtent(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5) {  }
        public void ComputeXYZ() {  }
        public int CreateDefaultJob(string p0, int p1) { return 0; }
        public void DeleteHoles(CLST p0) {  }
        public void DepthDataLST(CLST p0) {  }
        public int ExportGeodatabaseLST(CLST p0, object p1, string p2, ref string p3, object p4) { p3 = ""; return 0; }
        public void FromToDataLST(string p0, CLST p1) {  }
        public void GetGeologyContacts(CLST p0, string p1, string p2, int p3, double p4, CVV p5, CVV p6, CVV p7) {  }
        public void GetIPJ(CIPJ p0) {  }
        public CMAP GetMap(int p0) { return new CMAP(); }
        public int GetNumMaps() { return 0; }
        public void GetOrientedCoreDipDir(CLST p0, string p1, string p2, int p3, string p4, string p5) {  }
        public int GetREG() { return 0; }
        public void GetUniqueChannelItems(string p0, int p1, CVV p2) {  }
        public void GetUniqueChannelItemsFromCollar(object p0, int p1, CVV p2) {  }
        public void HoleLST(CLST p0) {  }
        public void HoleLST2(CLST p0) {  }
        public void IGetChanCodeInfo(string p0, ref int p1, ref string p2) { p2 = ""; }
        public void IGetCollarTableDB(ref string p0) { p0 = ""; }
        public int IGetInfo(int p0, string p1, ref string p2) { p2 = ""; return 0; }
        public void IGetProjectName(ref string p0) { p0 = ""; }
        /// <summary>
        /// Only the unit name is set (to an empty string) in this stub; the factor keeps the
        /// caller's value instead of receiving the job's unit factor.
        /// </summary>
        public void IGetUnits(ref string p0, ref double p1) { p0 = ""; }
        public int LithoGrid3D(string p0, CTPAT p1, string p2, double p3, double p4, double p5, int p6, CREG p7, int p8) { return 0; }
        public int OpenJob(string p0, int p1) { return 0; }
        public void PlotHoleTraces3D(CMVIEW p0, string p1) {  }
        public void PlotHolesOnSection(string p0, int p1, string p2) {  }
        public void PunchGridHoles(CIMG p0, CVV p1, CVV p2, CVV p3, double p4) {  }
        public int ReplotHoles(string p0, int p1) { return 0; }
        public int SaveJob(string p0, int p1) { return 0; }
        public void SaveSelect(string p0) {  }
        public void SetCurrentViewName(string p0) {  }
        public int SetInfo(int p0, string p1, string p2) { return 0; }
        public int SetMAP(CMAP p0) { return 0; }
        public void SurfaceIntersections(CDB p0, string p1, object p2) {  }
        public void UpdateCollarTable() {  }
        public void UpdateHoleExtent(int p0) {  }
        public void Wholeplot(string p0, int p1) {  }
        public CDB hAssayDB(int p0) { return new CDB(); }
        public CDB hCollarDB() { return new CDB(); }
        public int hCollarSymb() { return 0; }
        public CDB hDipAzSurveyDB() { return new CDB(); }
        public int hDipAzSurveySymb(int p0) { return 0; }
        public int hENSurveySymb(int p0) { return 0; }
        public int iAddHole(string p0) { return 0; }
        public int iChanType(string p0) { return 0; }
        public int iFindHole(string p0) { return 0; }
        public int iFindHoleIntersection(int p0, CIMG p1, ref double p2, ref double p3, ref double p4) { return 0; }
        public int iGridIntersection(double p0, double p1, double p2, double p3, double p4, string p5, ref double p6, ref double p7, ref double p8) { return 0; }
        public int iHoleSelectionToolGUI() { return 0; }
        /// <summary>
        /// Always 0 in this stub, even after iAddHole, whereas the host counts the holes in the
        /// job.
        /// </summary>
        public int iHoles() { return 0; }
        public int iModify3dGUI(string p0, ref int p1) { return 0; }
        public int iModifyCrookedSectionHolesGUI(string p0, ref int p1) { return 0; }
        public int iModifyFenceGUI(string p0, ref int p1) { return 0; }
        public int iModifyHoleTraces3DGUI(string p0, ref int p1) { return 0; }
        public int iModifyHoleTracesGUI2(string p0, int p1, ref int p2) { return 0; }
        public int iModifyPlanGUI(string p0, ref int p1) { return 0; }
        public int iModifyPlanHolesGUI(string p0, ref int p1) { return 0; }
        public int iModifySectionGUI(string p0, ref int p1) { return 0; }
        public int iModifySectionHolesGUI(string p0, ref int p1) { return 0; }
        public int iModifyStackedSectionGUI(string p0, ref int p1) { return 0; }
        public int iModifyStripLogGUI(string p0, ref int p1) { return 0; }
        public int iNumSelectedHoles() { return 0; }
        public int iSliceSelectionToolGUI(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, ref double p8, ref double p9, ref double p10, ref double p11) { return 0; }
        public int iUpdateSurveyFromCollar(int p0) { return 0; }
        public static CDH Create(string p0) { return new CDH(); }
        public static CDH CreateExternal(string p0) { return new CDH(); }
        public static CDH Current() { return new CDH(); }
        public static int ICreateCollarTableDir(string p0, string p1, int p2, ref string p3) { p3 = ""; return 0; }
        public static int IiHaveCurrent2(ref string p0) { p0 = ""; return 0; }
        public static CDH Open(string p0) { return new CDH(); }
        public static int iHaveCurrent() { return 0; }
        public static int iIsESRI() { return 0; }
    }

    public partial class CDU : CHANDLE
    {
        internal CDU() : base() { }
        public static int BreakLine2(CDB p0, int p1, int p2, object p3) { return 0; }
        public static void CalculateDrapedSurveyAltitude2(CDB p0, int p1, int p2, int p3, CIMG p4, int p5, int p6, double p7, double p8, double p9, double p10, int p11, double p12, double p13) {  }
        public static CDU CreateDrillholeParameterWeightConstraintDatabase(CDB p0, int p1, CREG p2, string p3) { return new CDU(); }
        public static void DirectGridDataToVoxel(CDB p0, int p1, int p2, int p3, int p4, string p5, double p6, double p7, double p8, int p9, int p10, int p11, double p12, double p13, double p14, int p15) {  }
        public static void DirectGridItemCountsToVoxel(CDB p0, int p1, int p2, int p3, int p4, string p5, double p6, double p7, double p8, int p9, int p10, int p11, double p12, double p13, double p14, object p15) {  }
        public static void Distance3D(object p0, int p1, int p2, int p3, int p4, int p5, int p6) {  }
        public static int ExportGeodatabase(CDB p0, string p1, string p2, CVV p3, int p4, int p5, int p6, string p7) { return 0; }
        public static void ExportSHP(CDB p0, string p1, CVV p2, int p3, int p4, string p5, CLST p6) {  }
        public static int GetExistingFeatureClassesInGeodatabase(CDB p0, string p1, CLST p2, CVV p3) { return 0; }
        public static int ImportADO(CDB p0, string p1, string p2, string p3, string p4) { return 0; }
        public static void ImportDAARC500Serial(CDB p0, int p1, string p2, int p3, int p4) {  }
        public static void ImportIoGAS(CDB p0, string p1, string p2) {  }
        public static int Interp(CDB p0, int p1, int p2, int p3, int p4, int p5) { return 0; }
        public static void InterpGap(CDB p0, object p1, int p2, int p3, int p4, int p5, int p6, int p7) {  }
        public static void IntersectTBLtoGDB(string p0, string p1) {  }
        public static int Math(CDB p0, object p1, CEXP p2) { return 0; }
        public static int QCSurveyPlan(CDB p0, CWA p1, CPLY p2, object p3, double p4, double p5, double p6, int p7, int p8, double p9, double p10, double p11, double p12, int p13, int p14, int p15, double p16, double p17) { return 0; }
        /// <summary>
        /// The four range values keep whatever the caller passed in this stub, unlike the host,
        /// which fills them with the database's X and Y range.
        /// </summary>
        public static void RangeXY(CDB p0, ref double p1, ref double p2, ref double p3, ref double p4) {  }
        public static void RangeXYZ(CDB p0, int p1, int p2, int p3, ref double p4, ref double p5, ref double p6, ref double p7, ref double p8, ref double p9, ref int p10) {  }
        public static int RangeXYZData(CDB p0, int p1, int p2, int p3, int p4, ref double p5, ref double p6, ref double p7, ref double p8, ref double p9, ref double p10, ref double p11, ref double p12, ref int p13) { return 0; }
        public static int SplitLine2(CDB p0, int p1, int p2, object p3, object p4) { return 0; }
        public static void SplitLineByDirection2(CDB p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7, int p8, int p9, ref int p10, int p11, int p12, int p13) {  }
        public static void SplitLineXY3(CDB p0, int p1, int p2, int p3, int p4, double p5, double p6, int p7, ref int p8, int p9, int p10, object p11) {  }
        public static int Stat(CDB p0, int p1, int p2, CST p3) { return 0; }
        public static void UpdateIntersectDB(CDB p0, int p1, int p2, CDB p3) {  }
        public static int VoxelSection(CDB p0, int p1, int p2, int p3, CVOX p4, string p5, double p6, double p7, int p8) { return 0; }
        public static class EXPORT
        {
            public const int NON_NULLS = 0;
        }
        public static class GEOMETRIC_TYPE
        {
            public const int POINTS = 0;
        }
    }

    public partial class CEDB
    {
        public void ApplyFormulaInternal(string p0) {  }
        public int DelLine0() { return 0; }
        public int GetCurLineSymb() { return 0; }
        public void GotoLine(int p0) {  }
        public int IGetCurChan(ref string p0) { p0 = ""; return 0; }
        public int IGetCurLine(ref string p0) { p0 = ""; return 0; }
        public void IGetCurrentSelection(ref string p0, ref string p1, ref string p2, ref string p3) { p0 = ""; p1 = ""; p2 = ""; p3 = ""; }
        public void LoadAllChans() {  }
        public int LoadChan(string p0) { return 0; }
        public int MakeCurrent() { return 0; }
        public int SetCurLine(string p0) { return 0; }
        public void SetProfileParmI(int p0, int p1, int p2, int p3) {  }
        public int SetSplit(double p0) { return 0; }
        public void UnLoadAllChans() {  }
        public int UnLoadChan(string p0) { return 0; }
        /// <summary>
        /// This and bIsValid both return false here, so every handle reads as neither null nor
        /// valid; in the host, a handle that is not null is valid.
        /// </summary>
        public bool bIsNull() { return false; }
        public bool bIsValid() { return false; }
        public int iAllChanList(CVV p0) { return 0; }
        public int iDispChanLST(CLST p0) { return 0; }
        public int iDispChanList(CVV p0) { return 0; }
        /// <summary>
        /// The three mark values keep what the caller passed in this stub; the host writes the
        /// current mark into them.
        /// </summary>
        public int iGetCurMark(ref double p0, ref double p1, ref double p2) { return 0; }
        public int iIsLocked() { return 0; }
        public int iShowProfileName(int p0, string p1) { return 0; }
        public double rGetCurFid() { return 0.0; }
        public double rGetSplit() { return 0.0; }
        public static int iGetDatabasesLST(CLST p0, int p1) { return 0; }
    }

    public partial class CEMAP : CHANDLE
    {
        public void ActivateGroup(string p0) {  }
        public int ActivateView(string p0) { return 0; }
        public void DropMapClipData(int p0) {  }
        public int GetDisplayAreaRaw(ref double p0, ref double p1, ref double p2, ref double p3) { return 0; }
        public int GetMapLayoutProps(ref int p0, ref double p1, ref int p2, ref int p3, ref int p4, ref int p5, ref int p6, ref int p7) { return 0; }
        public int IGet3DViewName(ref string p0) { p0 = ""; return 0; }
        public int IGetCurrentView(ref string p0) { p0 = ""; return 0; }
        public CMAP Lock() { return new CMAP(); }
        public int MakeCurrent() { return 0; }
        public void Redraw() {  }
        public int SetMapLayoutProps(int p0, double p1, int p2, int p3, int p4, int p5, int p6, int p7) { return 0; }
        public int SetRedrawFlag(int p0) { return 0; }
        public int SetWindowState(int p0) { return 0; }
        public int UnLock() { return 0; }
        public void ViewListEx(CLST p0, int p1) {  }
        public int iChangeCurrentView(string p0) { return 0; }
        public int iCreateGroupSnapshot(CLST p0) { return 0; }
        public int iDigitize2(CVV p0, CVV p1, CVV p2, CIMG p3, string p4, int p5) { return 0; }
        /// <summary>
        /// This stub neither shows a prompt nor changes the four corner values, while the host lets
        /// the user draw the box and returns its corners.
        /// </summary>
        public int iGetBox(string p0, ref double p1, ref double p2, ref double p3, ref double p4) { return 0; }
        public int iGetGrid(string p0, int p1, int p2, ref double p3, ref double p4, ref double p5, ref double p6, ref double p7) { return 0; }
        public int iGetLine(string p0, ref double p1, ref double p2, ref double p3, ref double p4) { return 0; }
        public int iGetLineXYZ(string p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6) { return 0; }
        public int iGetPoint(string p0, ref double p1, ref double p2) { return 0; }
        public int iGetWindowState() { return 0; }
        public int iIs3DView() { return 0; }
        public int iIsGrid() { return 0; }
        public int iIsLocked() { return 0; }
        public int iRealizeGroupSnapshot(CLST p0) { return 0; }
        public int iSetCurrentView(string p0) { return 0; }
    }

    public partial class CEMAPTEMPLATE : CHANDLE
    {
        internal CEMAPTEMPLATE() : base() { }
        public int GetMapLayoutProps(ref int p0, ref double p1, ref int p2, ref int p3, ref int p4, ref int p5, ref int p6, ref int p7) { return 0; }
        public int GetTemplateLayoutProps(ref int p0, ref double p1, ref int p2, ref int p3, ref int p4, ref int p5, ref int p6, ref int p7) { return 0; }
        public void IGetName(ref string p0) { p0 = ""; }
        public CMAPTEMPLATE Lock() { return new CMAPTEMPLATE(); }
        public int SetItemSelection(string p0) { return 0; }
        public int SetMapLayoutProps(int p0, double p1, int p2, int p3, int p4, int p5, int p6, int p7) { return 0; }
        public int SetTemplateLayoutProps(int p0, double p1, int p2, int p3, int p4, int p5, int p6, int p7) { return 0; }
        public int UnLock() { return 0; }
        public int iGetBox(string p0, ref double p1, ref double p2, ref double p3, ref double p4) { return 0; }
        public int iGetItemSelection(ref string p0) { p0 = ""; return 0; }
        public static CEMAPTEMPLATE Current() { return new CEMAPTEMPLATE(); }
        public static CEMAPTEMPLATE Load(string p0) { return new CEMAPTEMPLATE(); }
        public static int UnLoadVerify(string p0, int p1) { return 0; }
        public static int iHaveCurrent() { return 0; }
        public static int iLoaded(string p0) { return 0; }
    }

    public partial class CEXP : CHANDLE
    {
        internal CEXP() : base() { }
    }

    public partial class CFFT : CHANDLE
    {
        internal CFFT() : base() { }
        public int AppDens(object p0, object p1) { return 0; }
        public void AppSusc(object p0) {  }
        public int BWorth(object p0, int p1, int p2) { return 0; }
        public void BandPass(object p0, object p1, int p2) {  }
        public int Contin(double p0) { return 0; }
        public void CosRoll(object p0, object p1, object p2, int p3) {  }
        public void Gaus(object p0, int p1) {  }
        public int HDrv(object p0) { return 0; }
        public int HInt() { return 0; }
        public int RedPol(object p0, object p1, object p2, double p3) { return 0; }
        public int VDrv(object p0) { return 0; }
        public void VInt() {  }
    }

    public partial class CGU : CHANDLE
    {
        internal CGU() : base() { }
        public static void GravityStillReadingCorrection(CDB p0, int p1, int p2, int p3, string p4, int p5) {  }
        public static int ImportDAARC500Ethernet(string p0, string p1, ref int p2) { return 0; }
        public static void ImportDAARC500Serial(string p0, int p1, string p2, ref int p3) {  }
        public static int ImportP190(CDB p0, string p1, string p2, CWA p3) { return 0; }
        public static void LagDAARC500GPS(CVV p0, CVV p1, CVV p2) {  }
        public static void ScanDAARC500Ethernet(string p0, ref int p1, ref int p2) {  }
        public static int ScanDAARC500Serial(string p0, CVV p1, CVV p2) { return 0; }
    }

    public partial class CGUI
    {
        public static void ImportDrillWizard(string p0, string p1, string p2, int p3, ref int p4, object p5) {  }
        public static int RenderLinePattern(IntPtr p0, double p1, double p2, double p3, double p4, int p5, double p6, double p7, int p8, object p9, int p10, int p11) { return 0; }
        public static int RenderPattern(IntPtr p0, double p1, double p2, double p3, double p4, int p5, double p6, int p7, double p8, int p9, int p10, object p11, int p12, int p13) { return 0; }
        public static void SetProgAlwaysOn(int p0) {  }
        public static void SimpleMapDialog(IWin32Window p0, object p1, string p2, string p3) {  }
        public static void ThematicVoxelInfo(CVOX p0) {  }
        public static int VoxelStatHist(string p0) { return 0; }
        public static int iCoordSysWizard(CIPJ p0, int p1, int p2, string p3, string p4) { return 0; }
        public static int iGetAreaOfInterest3D(object p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6, CPLY p7, CIPJ p8) { return 0; }
        public static int iImportAsciiWizard(string p0, string p1) { return 0; }
        public static int iImportChemDatabaseADO(string p0, string p1, ref string p2, int p3) { p2 = ""; return 0; }
        public static int iLinePatternForm(ref int p0, ref double p1, ref double p2, ref int p3) { return 0; }
        /// <summary>
        /// No dialog is shown in this stub and both lists come back unchanged, while the host lets
        /// the user move items between the two panels.
        /// </summary>
        public static int iTwoPanelSelection(CLST p0, CLST p1, string p2) { return 0; }
    }

    public partial class CPDF3D : CHANDLE
    {
        internal CPDF3D() : base() { }
        public static int Export2D(string p0, string p1, object p2, object p3, object p4) { return 0; }
        public static int Render(CMVIEW p0, string p1, int p2, int p3) { return 0; }
        public static void RenderToPage(CMVIEW p0, string p1, int p2, int p3, int p4) {  }
    }

    public partial class CPGU : CHANDLE
    {
        internal CPGU() : base() { }
        public static void DirectGriddingDB(CPG p0, double p1, double p2, double p3, double p4, double p5, CDB p6, int p7, int p8, int p9, int p10) {  }
        public static void DirectGriddingDB3D(CPG p0, double p1, double p2, double p3, double p4, double p5, double p6, int p7, CDB p8, int p9, int p10, int p11, int p12, int p13) {  }
        /// <summary>
        /// Each point's value into the cell whose node (x0 + i dx, y0 + j dy, rotated by rot degrees)
        /// is nearest: the minimum (0), maximum (1), mean (2) or number (3) of the values a cell gets.
        /// </summary>
        public static int DirectGriddingVV(CPG pg, double x0, double y0, double dx, double dy, double rot, CVV x, CVV y, CVV z, int method)
        {
            int rows = pg.m_Z.GetLength(0), cols = pg.m_Z.GetLength(1);
            var sum = new double[rows, cols];
            var count = new int[rows, cols];
            double a = -rot * System.Math.PI / 180.0;
            for (int i = 0; i < z.iLength() && i < x.iLength() && i < y.iLength(); i++)
            {
                double px = x.rGetReal(i) - x0, py = y.rGetReal(i) - y0, v = z.rGetReal(i);
                if (x.rGetReal(i) == CSYS.rDUMMY || y.rGetReal(i) == CSYS.rDUMMY || v == CSYS.rDUMMY) continue;
                int c = (int)System.Math.Floor((px * System.Math.Cos(a) - py * System.Math.Sin(a)) / dx + 0.5);
                int r = (int)System.Math.Floor((px * System.Math.Sin(a) + py * System.Math.Cos(a)) / dy + 0.5);
                if (r < 0 || c < 0 || r >= rows || c >= cols) continue;
                sum[r, c] = count[r, c] == 0 ? v : method == 0 ? System.Math.Min(sum[r, c], v) : method == 1 ? System.Math.Max(sum[r, c], v) : sum[r, c] + v;
                count[r, c]++;
            }
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    pg.m_Z[r, c] = method == 3 ? count[r, c] : count[r, c] == 0 ? CSYS.rDUMMY : method == 2 ? sum[r, c] / count[r, c] : sum[r, c];
            return 0;
        }
        public static void IDWGriddingDAT(CPG p0, CDAT p1, CREG p2) {  }
        public static void IDWGriddingDAT3D(CPG p0, CDAT p1, CREG p2) {  }
        public static int IDWGriddingDB(CPG p0, CDB p1, int p2, int p3, int p4, CREG p5) { return 0; }
        public static void IDWGriddingVV(CPG p0, CVV p1, CVV p2, CVV p3, CREG p4) {  }
    }

    public partial class CPROJ
    {
        public static void DropMapClipData(int p0) {  }
        public static void IGetName(ref string p0) { p0 = ""; }
        public static int iAddDocumentWithoutOpening(string p0, string p1) { return 0; }
        public static int iRemoveDocument(string p0) { return 0; }
        public static int iSaveCloseDocuments(string p0) { return 0; }
    }

    public partial class CRGRD : CHANDLE
    {
        internal CRGRD() : base() { }
        public static int RunVV(CVV p0, CVV p1, CVV p2, CIPJ p3, string p4, string p5) { return 0; }
    }

    public partial class CTIN : CHANDLE
    {
        internal CTIN() : base() { }
        public void GetConvexHull(CPLY p0) {  }
        public void Serial(CBF p0) {  }
        public static CTIN Create(CVV p0, CVV p1, CVV p2) { return new CTIN(); }
    }

    public partial class CVAU : CHANDLE
    {
        internal CVAU() : base() { }
        /// <summary>Removes the rows whose reference value is a dummy (option 0) or valid (1).</summary>
        public static int Prune(CVA va, CVV reference, int option)
        {
            for (int r = System.Math.Min(va.iLen(), reference.iLength()) - 1; r >= 0; r--)
                if ((reference.rGetReal(r) == CSYS.rDUMMY) == (option == 0)) va.m_Rows.RemoveAt(r);
            return 0;
        }
    }

    public partial class CVVU
    {
        public static int Clip(CVV p0, double p1, double p2, int p3) { return 0; }
        public static int ClipToDetectLimit(object p0, double p1, int p2) { return 0; }
        /// <summary>The distance along the points from the first (a dummy where X or Y is a dummy).</summary>
        public static int Distance(CVV x, CVV y, CVV d, double xFidStart, double xFidIncr, double yFidStart, double yFidIncr)
        {
            int n = System.Math.Min(x.iLength(), y.iLength());
            d.SetLen(n);
            d.SetFidStart(x.rGetFidStart());
            d.SetFidIncr(x.rGetFidIncr());
            double sum = 0, px = CSYS.rDUMMY, py = CSYS.rDUMMY;
            for (int i = 0; i < n; i++)
            {
                double vx = x.rGetReal(i), vy = y.rGetReal(i);
                if (vx == CSYS.rDUMMY || vy == CSYS.rDUMMY) { d.SetReal(i, CSYS.rDUMMY); continue; }
                if (px != CSYS.rDUMMY) sum += System.Math.Sqrt((vx - px) * (vx - px) + (vy - py) * (vy - py));
                d.SetReal(i, sum);
                px = vx;
                py = vy;
            }
            return 0;
        }
        public static void Distance3D(CVV p0, CVV p1, CVV p2, double p3, CVV p4) {  }
        /// <summary>The distance of each point from the one before (a dummy at the first and where X or Y is a dummy).</summary>
        public static void DistanceNonCumulative(CVV x, CVV y, CVV d, double xFidStart, double xFidIncr, double yFidStart, double yFidIncr)
        {
            Distance(x, y, d, xFidStart, xFidIncr, yFidStart, yFidIncr);
            double before = CSYS.rDUMMY;
            for (int i = 0; i < d.iLength(); i++)
            {
                double v = d.rGetReal(i);
                if (v == CSYS.rDUMMY) continue;
                d.SetReal(i, before == CSYS.rDUMMY ? CSYS.rDUMMY : v - before);
                before = v;
            }
        }
        public static int DummyRange(CVV p0, double p1, double p2, int p3, int p4) { return 0; }
        public static int DummyRangeEx(CVV p0, double p1, double p2, int p3, int p4, int p5) { return 0; }
        /// <summary>
        /// Of each run of equal values (strings in a string vector) one stays: the first (mode 0), the
        /// last (1) or the middle (2); the others become dummies.
        /// </summary>
        public static int DummyRepeat(CVV vv, int mode)
        {
            int n = vv.iLength();
            var text = new string[n];
            for (int i = 0; i < n; i++) vv.IGetString(i, ref text[i]);
            for (int start = 0; start < n; )
            {
                int end = start;
                while (end + 1 < n && text[end + 1] == text[start]) end++;
                int keep = mode == 0 ? start : mode == 1 ? end : (start + end) / 2;
                for (int i = start; i <= end; i++)
                    if (i != keep)
                    {
                        if (vv.IsString) vv.SetString(i, ""); else vv.SetReal(i, CSYS.rDUMMY);
                    }
                start = end + 1;
            }
            return 0;
        }
        public static int FindGaps3D(CVV p0, CVV p1, CVV p2, double p3, CVV p4) { return 0; }
        public static int FindStringItems(object p0, object p1, int p2, int p3, int p4, object p5) { return 0; }
        public static int OffsetCorrectXYZ(CVV p0, CVV p1, CVV p2, double p3, double p4, double p5, double p6, CVV p7, CVV p8, CVV p9) { return 0; }
        public static int PolyFill(CVV p0, int p1, CVV p2) { return 0; }
        /// <summary>Removes the elements whose reference value is a dummy (option 0) or valid (1).</summary>
        public static int Prune(CVV vv, CVV reference, int option)
        {
            var keep = CVV.Create(5, 0);
            for (int i = 0, k = 0; i < vv.iLength(); i++)
                if (i >= reference.iLength() || (reference.rGetReal(i) == CSYS.rDUMMY) != (option == 0)) keep.SetReal(k++, vv.rGetReal(i));
            keep.SetFidStart(vv.rGetFidStart());
            keep.SetFidIncr(vv.rGetFidIncr());
            vv.Copy(keep);
            return 0;
        }
        public static int RemoveDummy2(CVV p0, CVV p1) { return 0; }
        /// <summary>Removes the elements where any of the three vectors holds a dummy.</summary>
        public static int RemoveDummy3(CVV a, CVV b, CVV c)
        {
            var dummy = CVV.Create(5, 0);
            int n = System.Math.Min(a.iLength(), System.Math.Min(b.iLength(), c.iLength()));
            for (int i = 0; i < n; i++) dummy.SetReal(i, a.rGetReal(i) == CSYS.rDUMMY || b.rGetReal(i) == CSYS.rDUMMY || c.rGetReal(i) == CSYS.rDUMMY ? CSYS.rDUMMY : 0.0);
            Prune(a, dummy, 0);
            Prune(b, dummy, 0);
            Prune(c, dummy, 0);
            return 0;
        }
        public static void RemoveDummy4(CVV p0, CVV p1, CVV p2, CVV p3) {  }
        public static int RemoveXYDup(CVV p0, CVV p1, object p2, int p3) { return 0; }
        public static int SearchReplace(CVV p0, double p1, double p2) { return 0; }
        public static int Spline(CVV p0, CVV p1, CVV p2, int p3, double p4, object p5, double p6, int p7, int p8) { return 0; }
        public static int Translate(CVV p0, double p1, double p2) { return 0; }
        public static int iDummyBackTracks(CVV p0) { return 0; }
        /// <summary>
        /// The first (direction 0) or last (1) index from start to end (-1 the last element) that
        /// holds a dummy (type 0) or a value (1); -1 when none does.
        /// </summary>
        public static int iFindDummy(CVV vv, int direction, int type, double start, double end)
        {
            int first = (int)start, last = end < 0 ? vv.iLength() - 1 : System.Math.Min((int)end, vv.iLength() - 1);
            for (int k = 0; k <= last - first; k++)
            {
                int i = direction == 0 ? first + k : last - k;
                if ((vv.rGetReal(i) != CSYS.rDUMMY) == (type == 1)) return i;
            }
            return -1;
        }
    }

}
