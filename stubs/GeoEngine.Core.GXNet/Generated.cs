// Stand-in for the desktop host's GX API: the members its callers use, each with the name, argument
// count and types, ref/out and result that the call sites give. Plain: outputs and
// results are the empty value, handles are new empty handles.
using System;
using System.Windows.Forms;
using System.Drawing;


namespace GeoEngine.Core.GXNet
{
    public partial class C3DN : CHANDLE
    {
        internal C3DN() : base() { }
        public void SetPointOfView(int p0, int p1, int p2) {  }
        public void SetRenderControls(int p0, int p1, string p2, string p3, string p4) {  }
        public static C3DN Create() { return new C3DN(); }
        public static void SetPointOfView(C3DN p0, int p1, double p2, double p3) {  }
        public static void SetRenderControls(C3DN p0, object p1, object p2, string p3, string p4, string p5) {  }
    }

    public partial class C3DV : CHANDLE
    {
        internal C3DV() : base() { }
        public void ICopyToMAP(CMAP p0, string p1, double p2, double p3, double p4, double p5, int p6, ref string p7, ref string p8) { p7 = ""; p8 = ""; }
        public static C3DV CreateNew(string p0, CMVIEW p1) { return new C3DV(); }
        public static C3DV Open(string p0) { return new C3DV(); }
    }

    public partial class CACQUIRE : CHANDLE
    {
        internal CACQUIRE() : base() { }
        public int ExportToDB(CDB p0, string p1, string p2) { return 0; }
        public int iGetIUnknown() { return 0; }
        public int iImportChemDatabaseWizard(string p0, int p1) { return 0; }
        public int iImportPoint(CDB p0, string p1, int p2) { return 0; }
        public int iSelectionTool(string p0, int p1) { return 0; }
        public static CACQUIRE Create() { return new CACQUIRE(); }
    }

    public partial class CAGG : CHANDLE
    {
        internal CAGG() : base() { }
        public int ChangeBrightness(double p0) { return 0; }
        public void LayerIMG(string p0, int p1, string p2, double p3) {  }
        public void LayerShadeIMG(string p0, string p1, double p2, double p3, ref double p4) {  }
        public static CAGG Create() { return new CAGG(); }
    }

    public partial class CBF
    {
        public int IReadBinaryString(int p0, int p1, ref string p2) { p2 = ""; return 0; }
        public int SetDestroyStatus(int p0) { return 0; }
        public static CBF Create(string p0, int p1) { return new CBF(); }
    }

    public partial class CDAP : CHANDLE
    {
        internal CDAP() : base() { }
        public static CDAP Create(string p0, string p1) { return new CDAP(); }
        public static CDAP CreateSecureToken(ref string p0) { p0 = ""; return new CDAP(); }
        public static int SetAuthorization(string p0, object p1) { return 0; }
        public static void SetSecureToken(string p0) {  }
    }

    public partial class CDAT : CHANDLE
    {
        internal CDAT() : base() { }
        public int RangeXYZ(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref int p6) { return 0; }
    }

    public partial class CDATALINKD : CHANDLE
    {
        internal CDATALINKD() : base() { }
        public int GetExtents(ref double p0, ref double p1, ref double p2, ref double p3) { return 0; }
        public void GetIPJ(CIPJ p0) {  }
        public static CDATALINKD CreateArcLYR(string p0) { return new CDATALINKD(); }
        public static CDATALINKD CreateArcLYRFromTMP(string p0) { return new CDATALINKD(); }
        public static CDATALINKD CreateBING(int p0) { return new CDATALINKD(); }
    }

    public partial class CDB
    {
        public void AssociateClass(int p0, string p1) {  }
        public void ClassChanLST(CLST p0, string p1) {  }
        public int Commit() { return 0; }
        public int CreateSymbEx(string p0, int p1, int p2, int p3, int p4) { return 0; }
        public void DelLine0() {  }
        public int Discard() { return 0; }
        public int DupSymbNoLock(int p0, string p1) { return 0; }
        public void EasyMakerSymb(int p0, string p1, string p2) {  }
        public void GetChanVVExpanded(int p0, int p1, CVV p2) {  }
        public int GetIPJ(int p0, CIPJ p1) { return 0; }
        public int GetRegSymb(int p0, CREG p1) { return 0; }
        public int GetSelect() { return 0; }
        public int IGetName(int p0, ref string p1) { p1 = ""; return 0; }
        public void ILineLabel(int p0, ref string p1, int p2) { p1 = ""; }
        public void ILineNumber2(int p0, ref string p1) { p1 = ""; }
        public int LoadChan(string p0) { return 0; }
        public int LoadSelect(string p0) { return 0; }
        public CDB Lock() { return new CDB(); }
        public void PutChanVA(int p0, int p1, CVA p2) {  }
        public int Select(string p0, int p1) { return 0; }
        public int SetAllChanProtect(int p0) { return 0; }
        public int SetChanClass(int p0, string p1) { return 0; }
        public int SetChanFormat(int p0, int p1) { return 0; }
        public int SetChanLabel(int p0, string p1) { return 0; }
        public void SetChanName(int p0, string p1) {  }
        public int SetChanProtect(int p0, int p1) { return 0; }
        public int SetChanUnit(int p0, string p1) { return 0; }
        public int SetChanWidth(int p0, int p1) { return 0; }
        public void SetCurLine(string p0) {  }
        public int SetIPJ(int p0, int p1, CIPJ p2) { return 0; }
        public void SetLineNum(int p0, int p1) {  }
        public void SetLineSelection(int p0, int p1) {  }
        public void SetLineType(int p0, int p1) {  }
        public int SetRegSymb(int p0, CREG p1) { return 0; }
        public int SetRegSymbSetting(int p0, string p1, string p2) { return 0; }
        public int SetSelect(int p0) { return 0; }
        public int SetVABaseCoordinateInfo(int p0, int p1, double p2, CVV p3, string p4, int p5) { return 0; }
        public void Sync() {  }
        public void UnLock() {  }
        public int iGetChanDecimal(int p0) { return 0; }
        public int iGetChanFormat(int p0) { return 0; }
        public int iGetChanProtect(int p0) { return 0; }
        public int iGetChanWidth(int p0) { return 0; }
        public int iGetColVA(int p0) { return 0; }
        public int iGetInfo(int p0) { return 0; }
        public int iGetLength(int p0, int p1) { return 0; }
        public int iGetLineSelection(int p0) { return 0; }
        public int iGetRegSymbSetting(int p0, string p1) { return 0; }
        public int iGetSymbLock(int p0) { return 0; }
        public int iIsLineEmpty(int p0) { return 0; }
        public int iLineCategory(int p0) { return 0; }
        public int iLineNumber(int p0) { return 0; }
        public int iLineType(int p0) { return 0; }
        public int iLineVersion(int p0) { return 0; }
        public int iSymbList(CVV p0, int p1) { return 0; }
        public double rGetChanReal(int p0, int p1, int p2) { return 0.0; }
        public double rLineDate(int p0) { return 0.0; }
        public static CDB CreateComp(string p0, int p1, int p2, int p3, int p4, int p5, string p6, string p7, int p8, int p9) { return new CDB(); }
        public static CDB CreateEx(string p0, int p1, int p2, int p3, int p4, int p5, string p6, string p7, int p8) { return new CDB(); }
        public static int GenValidChanSymb(string p0, ref string p1) { p1 = ""; return 0; }
        public static int GenValidLineSymb(string p0, ref string p1) { p1 = ""; return 0; }
        public static int Grow(string p0, int p1, int p2, int p3, int p4, int p5) { return 0; }
        public static int ISetLineName2(string p0, int p1, int p2, ref string p3) { p3 = ""; return 0; }
        public static CDB OpenReadOnly(string p0, string p1, string p2) { return new CDB(); }
        public static int iIsLineName(string p0) { return 0; }
    }

    public partial class CDSEL : CHANDLE
    {
        internal CDSEL() : base() { }
        public void SelectResolution(double p0, int p1) {  }
        public void SetExtractAsDocument(object p0) {  }
        public static CDSEL Create() { return new CDSEL(); }
    }

    public partial class CDXFI : CHANDLE
    {
        internal CDXFI() : base() { }
        public void DXF2ViewEx(CMVIEW p0, int p1, object p2, string p3, object p4, int p5) {  }
        public void GetRange(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5) {  }
        public static CDXFI Create(string p0) { return new CDXFI(); }
    }

    public partial class CEDOC : CHANDLE
    {
        internal CEDOC() : base() { }
        public int IGetName(ref string p0) { p0 = ""; return 0; }
        public void SyncOpen() {  }
        public static CEDOC Current(int p0) { return new CEDOC(); }
        /// <summary>
        /// Always gives a new handle, while iHaveCurrent says there is no current document.
        /// </summary>
        public static CEDOC CurrentIfExists(int p0) { return new CEDOC(); }
        public static CEDOC Load(string p0, int p1) { return new CEDOC(); }
        public static void Sync(string p0, int p1) {  }
        public static int UnLoad(string p0, int p1) { return 0; }
        public static void UnLoadAll(int p0) {  }
        public static int UnLoadVerify(string p0, int p1, int p2) { return 0; }
        public static int iHaveCurrent(int p0) { return 0; }
        public static int iLoaded(string p0, int p1) { return 0; }
        public static class EDOCEnum
        {
            public const int EDOC_TYPE_GRID = 0;
        }
        public static class EModelsType
        {
            public const int ModelTypeGMS2D = 0;
        }
        public static class EUnLoadOption
        {
            public const int UnLoadOptionForced = 0;
        }
    }

    public partial class CGIS : CHANDLE
    {
        internal CGIS() : base() { }
        public void CreateMap2D(string p0, object p1, CIPJ p2, int p3) {  }
        public void GetBPRModelsLST(string p0, CLST p1) {  }
        public CIPJ GetIPJ() { return new CIPJ(); }
        public int GetRange(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5) { return 0; }
        public int LoadMAP(CMVIEW p0) { return 0; }
        public void LoadMAPEx(CMAP p0, string p1) {  }
        public void LoadPLY(CPLY p0) {  }
        public void SetIPJ(CIPJ p0) {  }
        public int SetLST(CLST p0) { return 0; }
        public void SetTriangulationObjectIndex(int p0) {  }
        public static CGIS Create(string p0, string p1, double p2) { return new CGIS(); }
        public static int IScanMIRasterTabFile(string p0, ref string p1, CIPJ p2) { p1 = ""; return 0; }
        public static int iIsMIRasterTabFile(object p0) { return 0; }
    }

    public partial class CGS : CHANDLE
    {
        internal CGS() : base() { }
        public static class AUTOCLOSE
        {
            public const int NO = 0;
        }
    }

    public partial class CHTTP : CHANDLE
    {
        internal CHTTP() : base() { }
        public void Download(string p0, CBF p1, int p2) {  }
        public static CHTTP Create(string p0, string p1, string p2, string p3) { return new CHTTP(); }
    }

    public partial class CIEXP : CHANDLE
    {
        internal CIEXP() : base() { }
        public int AddGrid(CIMG p0, string p1) { return 0; }
        public void DoFormula(string p0, int p1) {  }
        public static CIEXP Create() { return new CIEXP(); }
        public static class eDoFormulaFlags
        {
            public const int DOFORM_LOG = 0;
        }
    }

    public partial class CIGRF : CHANDLE
    {
        internal CIGRF() : base() { }
        public int CalcVV(CVV p0, CVV p1, CVV p2, CVV p3, CVV p4, CVV p5) { return 0; }
        public static CIGRF Create(object p0, int p1, string p2) { return new CIGRF(); }
        public static void DateRange(string p0, ref double p1, ref double p2) {  }
    }

    public partial class CIMG
    {
        public int GetIPJ(CIPJ p0) { return 0; }
        /// <summary>Cell sizes, origin and rotation (none here).</summary>
        public int GetInfo(ref double dx, ref double dy, ref double x0, ref double y0, ref double rot) { dx = m_rDX; dy = m_rDY; x0 = m_rX0; y0 = m_rY0; rot = 0.0; return 0; }
        public void GetPG(CPG p0) {  }
        public void InheritIMG(CIMG p0) {  }
        public int SetIPJ(CIPJ p0) { return 0; }
        /// <summary>
        /// The rotation is dropped, so GetInfo returns 0 for it whatever was set.
        /// </summary>
        public int SetInfo(double dx, double dy, double x0, double y0, double rot) { m_rDX = dx; m_rDY = dy; m_rX0 = x0; m_rY0 = y0; return 0; }
        public int SetPG(CPG pg) { for (int r = 0; r < m_iNY && r < pg.m_Z.GetLength(0); r++) for (int c = 0; c < m_iNX && c < pg.m_Z.GetLength(1); c++) m_Z[r, c] = pg.m_Z[r, c]; return 0; }
        public void WriteX(int p0, int p1, int p2, CVV p3) {  }
        public void WriteY(int p0, int p1, int p2, CVV p3) {  }
        public int iQuery(int p0) { return 0; }
        public int iQueryKX() { return 0; }
        public int iSetDefITR(CITR p0) { return 0; }
        public static CIMG CreateOutFile(int p0, string p1, CIMG p2) { return new CIMG(); }
        public static int RefreshGI(string p0) { return 0; }
        public static void Sync(string p0) {  }
        public static int iUserPreferenceToPlotAsColourShadedGrid() { return 0; }
    }

    public partial class CIMU
    {
        public static int GridMask(string p0, string p1, CPLY p2, int p3) { return 0; }
        public static int GridPLY(CIMG p0, CPLY p1, int p2) { return 0; }
        public static void GridST(string p0, CST p1) {  }
        public static int GridStatComp(string p0, ref int p1, ref int p2, ref int p3, ref double p4, ref double p5, ref int p6, ref double p7, ref double p8, ref double p9, ref double p10, ref double p11, ref double p12) { return 0; }
        public static int GridStatTrendExt(string p0, ref int p1, ref int p2, ref double p3, ref double p4, CVM p5) { return 0; }
        public static int ProfileVV(CIMG p0, CVV p1, CVV p2, CVV p3) { return 0; }
        public static int RangeGrids(string p0, CIPJ p1, ref double p2, ref double p3, ref double p4, ref double p5) { return 0; }
    }

    public partial class CIP : CHANDLE
    {
        internal CIP() : base() { }
        public int ExportUBCIP3(CDB p0, string p1, string p2, string p3, string p4, string p5, double p6) { return 0; }
        public int ExportUBCRes3(CDB p0, string p1, string p2, string p3, string p4, string p5, string p6, double p7) { return 0; }
        public int GetChannelInfo(CDB p0, string p1, ref int p2, ref double p3, ref int p4, CVV p5) { return 0; }
        public void GetElectrodeLocationsAndMaskValues(object p0, string p1, int p2, object p3, object p4, object p5, object p6) {  }
        public void GetTopoLine(CDB p0, string p1, double p2, double p3, double p4, CVV p5) {  }
        public void Init(CLST p0, int p1) {  }
        public void RecalculateEx(CDB p0, object p1) {  }
        public void SetChannelInfo(CDB p0, string p1, int p2, double p3, int p4, CVV p5) {  }
        public void SetElectrodeMaskValues(object p0, string p1, int p2, CVV p3, CVV p4, CVV p5, CVV p6) {  }
        public void SetName(string p0) {  }
        public int iLineArrayType(CDB p0, string p1) { return 0; }
        public int iPLDPConvention() { return 0; }
        public int isValidLine(CDB p0, string p1) { return 0; }
        public double rASpacing(CDB p0, string p1) { return 0.0; }
        public string strGetName() { return ""; }
        public static void ConvertUBCIP2DToGrid(string p0, CPG p1, CVV p2, CVV p3, double p4, double p5, double p6, double p7, int p8) {  }
        public static CIP Create() { return new CIP(); }
        public static void ExportUBCIPControl(string p0, int p1, int p2, double p3, string p4, string p5, string p6, string p7, string p8, string p9, string p10, string p11) {  }
        public static void ExportUBCIPControlV5(string p0, int p1, double p2, string p3, string p4, int p5, string p6, int p7, string p8, int p9, string p10, int p11, string p12, int p13, string p14, string p15) {  }
        public static void ExportUBCResControl(string p0, int p1, int p2, double p3, string p4, string p5, string p6, string p7, double p8, string p9, string p10) {  }
        public static void ExportUBCResControlV5(string p0, int p1, double p2, string p3, string p4, int p5, string p6, int p7, string p8, int p9, string p10, int p11, string p12, string p13) {  }
        public static CPG ImportUBC2DMOD(string p0, int p1) { return new CPG(); }
        public static void ImportUBC2DMSH(string p0, ref double p1, ref double p2, CVV p3, CVV p4) {  }
        public static void ImportUBC2DTopo(string p0, ref double p1, CVV p2, CVV p3) {  }
        public static CPG TrimUBC2DModel(CPG p0, int p1, int p2, int p3, CVV p4, CVV p5, ref double p6) { return new CPG(); }
        public static void WinnowChanList2(CLST p0, CDB p1) {  }
    }

    public partial class CIPJ
    {
        public void AddMatrixWarp(double p0, double p1, int p2, int p3, double p4, double p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, int p14, int p15) {  }
        public int ClearCoordinateSystem() { return 0; }
        public int ClearOrientation() { return 0; }
        public int ClearWarp() { return 0; }
        public int ConvertOrientationWarpVV(CVV p0, CVV p1, CVV p2, int p3) { return 0; }
        public int Copy(CIPJ p0) { return 0; }
        public void CopyProjection(CIPJ p0) {  }
        public void Get3DView(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6, ref double p7, ref double p8) {  }
        public void Get3DViewEx(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6, ref double p7, ref double p8, ref int p9, ref int p10) {  }
        public int GetCrookedSectionViewVVs(CVV p0, CVV p1, CVV p2, ref int p3) { return 0; }
        public void GetOrientationInfo(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4) {  }
        public int GetPlaneEquation2(CIPJ p0, double p1, double p2, double p3, double p4, ref double p5, ref double p6, ref double p7, ref double p8, ref double p9, ref double p10, ref double p11, ref double p12, ref double p13) { return 0; }
        public void IGetDisplayName(ref string p0) { p0 = ""; }
        public void IGetESRI(ref string p0) { p0 = ""; }
        public int IGetGXF(ref string p0, ref string p1, ref string p2, ref string p3, ref string p4) { p0 = ""; p1 = ""; p2 = ""; p3 = ""; p4 = ""; return 0; }
        public int IGetName(int p0, ref string p1) { p1 = ""; return 0; }
        public int IGetUnits(ref double p0, ref string p1) { p1 = ""; return 0; }
        public int IGetXML(ref string p0) { p0 = ""; return 0; }
        public void MakeGeographic() {  }
        public void MakeProjected(double p0, double p1, double p2, double p3) {  }
        public int MakeWGS84() { return 0; }
        public int Read(int p0, string p1, string p2, string p3) { return 0; }
        public int ReprojectSectionGrid(CIPJ p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5) { return 0; }
        public int Serial(CBF p0) { return 0; }
        public void Set3DView(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8) {  }
        public void Set3DViewEx(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, int p9, int p10) {  }
        public int SetCrookedSectionView(CVV p0, CVV p1, CVV p2, int p3) { return 0; }
        public void SetESRI(string p0) {  }
        public int SetGXF(string p0, string p1, string p2, string p3, string p4) { return 0; }
        public void SetMethodParm(int p0, object p1) {  }
        public void SetNormalSectionView(double p0, double p1, double p2, double p3, double p4) {  }
        public int SetPlanView(double p0, double p1, double p2, double p3) { return 0; }
        public int SetSectionView(double p0, double p1, double p2, double p3, double p4) { return 0; }
        public int SetUnits(double p0, string p1) { return 0; }
        public void SetXML(string p0) {  }
        public int iCompareDatums(CIPJ p0) { return 0; }
        public int iConvertWarpVV(object p0, object p1, int p2) { return 0; }
        public int iCoordinateSystemsAreTheSame(CIPJ p0) { return 0; }
        public int iCoordinateSystemsAreTheSameWithinASmallTolerance(CIPJ p0) { return 0; }
        public int iGetOrientation() { return 0; }
        public int iHasProjection() { return 0; }
        public int iHasSectionOrientation() { return 0; }
        public int iIs3DInverted() { return 0; }
        public int iIsGeographic() { return 0; }
        public int iOrientationsAreTheSameWithinASmallTolerance(CIPJ p0) { return 0; }
        public int iSetGXF(string p0, string p1, string p2, string p3, string p4) { return 0; }
        public int iSourceType() { return 0; }
        public int iWarpType() { return 0; }
        public int iWarped() { return 0; }
        public double rGetNorthAzimuth(double p0, double p1) { return 0.0; }
        /// <summary>The unit's metres; the stand-in's units table is empty: the default given.</summary>
        public static double rUnitScale(string unit, double defaultScale) { return defaultScale; }
        public static class QuerySourceTypeEnum
        {
            public const int CIPJ_W_VIEW = 0;
        }
        public static class iOrientation
        {
            public const int IPJ_ZORIENTATION_3D = 0;
            public const int IPJ_ZORIENTATION_CROOKEDSECTION = 1;
            public const int IPJ_ZORIENTATION_DEFAULT = 2;
            public const int IPJ_ZORIENTATION_PLAN = 3;
            public const int IPJ_ZORIENTATION_PROFILE = 4;
            public const int IPJ_ZORIENTATION_SECTION = 5;
        }
        public static class iSetRefConstraint
        {
            public const int IPJ_SETREF_DEF = 0;
        }
        public static class iSourceICD
        {
            public const int IPJ_SOURCE_AGG = 0;
            public const int IPJ_SOURCE_IXRITRA = 1;
        }
    }

    public partial class CITR
    {
        public int EqualArea(CST p0, double p1) { return 0; }
        public CREG GetREG() { return new CREG(); }
        public int Linear(double p0, double p1, double p2) { return 0; }
        public int LogLinear(double p0, double p1, double p2) { return 0; }
        public int Normal(double p0, double p1, double p2, double p3) { return 0; }
        public void SaveFile(string p0) {  }
        public int Serial(CBF p0) { return 0; }
        public int SetSize(int p0) { return 0; }
        public void SetZoneColor(int p0, object p1) {  }
        public void SetZoneValue(int p0, double p1) {  }
        public int iColorValue(double p0) { return 0; }
        public int iGetZoneModelType() { return 0; }
        public static CITR Create() { return new CITR(); }
        public static CITR CreateMap(CMAP p0, string p1) { return new CITR(); }
    }

    public partial class CLTB : CHANDLE
    {
        internal CLTB() : base() { }
        public int AddRecord(string p0, ref int p1) { return 0; }
        public int DeleteRecord(int p0) { return 0; }
        public void GetConLST(int p0, string p1, int p2, CLST p3) {  }
        public void GetLST(int p0, CLST p1) {  }
        public void GetLST2(int p0, int p1, CLST p2) {  }
        public int IGetEnglishString(int p0, int p1, ref string p2) { p2 = ""; return 0; }
        public void IGetField(int p0, ref string p1) { p1 = ""; }
        public int IGetString(int p0, int p1, ref string p2) { p2 = ""; return 0; }
        public int Save(string p0) { return 0; }
        public int SetString(int p0, int p1, string p2) { return 0; }
        /// <summary>
        /// False even for a table just created. The host gives true for a live handle.
        /// </summary>
        public bool bIsValid() { return false; }
        public int iFields() { return 0; }
        public int iFindField(string p0) { return 0; }
        public int iFindKey(string p0) { return 0; }
        public int iGetInt(int p0, int p1) { return 0; }
        public int iRecords() { return 0; }
        public int iSearch(int p0, int p1, string p2) { return 0; }
        public double rGetReal(int p0, int p1) { return 0.0; }
        public static CLTB Create(string p0, int p1, int p2, string p3) { return new CLTB(); }
        public static CLTB CreateEx(string p0, int p1, int p2, int p3, string p4) { return new CLTB(); }
    }

    public partial class CMAP : CHANDLE
    {
        internal CMAP() : base() { }
        public void AGGList(CLST p0, int p1) {  }
        public void Clean() {  }
        public int DeleteView(string p0) { return 0; }
        public void Discard() {  }
        public void DupMap(CMAP p0, int p1) {  }
        public void ExportAllInView(string p0, string p1, int p2, int p3, int p4, int p5, string p6, string p7) {  }
        public int GetDataProj() { return 0; }
        public void GetMapSize(ref double p0, ref double p1, ref double p2, ref double p3) {  }
        public CREG GetREG() { return new CREG(); }
        public void GroupList(CLST p0) {  }
        public int IDuplicateView(string p0, ref string p1, int p2) { p1 = ""; return 0; }
        public int IGetClassName(string p0, ref string p1) { p1 = ""; return 0; }
        public int IGetCurrentView(ref string p0) { p0 = ""; return 0; }
        public int IGetFileName(ref string p0) { p0 = ""; return 0; }
        public void IGetMapName(ref string p0) { p0 = ""; }
        public CMAP Lock() { return new CMAP(); }
        public int MakeCurrent() { return 0; }
        public void ResizeAll() {  }
        public void SaveAsMXD(string p0) {  }
        public int SetClassName(string p0, string p1) { return 0; }
        public int SetMapName(string p0) { return 0; }
        public void SetMapScale(object p0) {  }
        public int SetMapSize(int p0, int p1, double p2, double p3) { return 0; }
        public void SetREG(CREG p0) {  }
        public int UnLock() { return 0; }
        public int ViewList(CLST p0) { return 0; }
        public int ViewListEx(CLST p0, int p1) { return 0; }
        public int iChangeCurrentView(string p0) { return 0; }
        public int iExistView(string p0) { return 0; }
        public int iIsLocked() { return 0; }
        public int iPackedFiles() { return 0; }
        public double rGetMapScale() { return 0.0; }
        public static CMAP Current() { return new CMAP(); }
        public static void Sync(string p0) {  }
        public static class VIEW_LIST_CONTENTS
        {
            public const int THEME_VIEW_TYPE = 0;
        }
    }

    public partial class CMAPL : CHANDLE
    {
        internal CMAPL() : base() { }
        public void Process(CMAP p0) {  }
        public static CMAPL Create(string p0, string p1, int p2) { return new CMAPL(); }
    }

    public partial class CMAPTEMPLATE : CHANDLE
    {
        internal CMAPTEMPLATE() : base() { }
        public int Commit() { return 0; }
        public void CreateMap(string p0, string p1) {  }
        public int Discard() { return 0; }
        public int Refresh() { return 0; }
        public int RenderPreview(IntPtr p0, object p1, object p2, object p3, object p4) { return 0; }
        public int RenderPreviewMapProduction(IntPtr p0, ref int p1, ref int p2, ref int p3, ref int p4) { return 0; }
    }

    public partial class CMETA
    {
        public int GetAttribBool(int p0, int p1, ref int p2) { return 0; }
        public void GetAttribInt(int p0, int p1, ref int p2) {  }
    }

    public partial class CMVIEW
    {
        public int BestFitWindow(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6, ref double p7, int p8) { return 0; }
        public void ClearESRILDTs() {  }
        public void ClipClear() {  }
        public void ClipMarkedGroups(int p0) {  }
        public int ClipRect(double p0, double p1, double p2, double p3, int p4) { return 0; }
        public int CopyMarkedGroups(CMVIEW p0) { return 0; }
        public int DATALINKD(CDATALINKD p0, string p1) { return 0; }
        public int DefineViewerPlane3D(double p0, double p1, double p2) { return 0; }
        public void DelMarkedGroups() {  }
        public int DeleteGroup(string p0) { return 0; }
        public void DeletePlane(int p0, int p1) {  }
        public void DrawObject3D(int p0, int p1, int p2, int p3, CVV p4, CVV p5, CVV p6, object p7, object p8, object p9, object p10, object p11, object p12) {  }
        public void DrawSurface3DEx(string p0, CVV p1, CVV p2, CVV p3, CVV p4, CVV p5, CVV p6, object p7, int p8, CVV p9, CVV p10, CVV p11, CIPJ p12) {  }
        public int DrawSurface3DFromFile(string p0, string p1) { return 0; }
        public void DrawVectorVoxelVectors(object p0, string p1, CITR p2, double p3, double p4, double p5, double p6, int p7) {  }
        public void DrawVectors3D(object p0, CVV p1, CVV p2, CVV p3, CVV p4, CVV p5, CVV p6, CITR p7, double p8, double p9, double p10) {  }
        public void EMFObject(double p0, double p1, double p2, double p3, string p4) {  }
        public void Ellipse(double p0, double p1, double p2, int p3, int p4) {  }
        public int Extent(int p0, int p1, ref double p2, ref double p3, ref double p4, ref double p5) { return 0; }
        public void FillColor(int p0) {  }
        public void FitMapWindow3D(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7) {  }
        public int FitWindow(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
        public void GetAGGFileNames(string p0, CVV p1) {  }
        public int GetClipPLY(CPLY p0) { return 0; }
        public int GetGroupExtent(string p0, ref double p1, ref double p2, ref double p3, ref double p4, int p5) { return 0; }
        public void GetIPJ(CIPJ p0) {  }
        public void GetIPJ(object p0) {  }
        public CREG GetREG() { return new CREG(); }
        public void GetUserIPJ(CIPJ p0) {  }
        public CVOXD GetVOXD(int p0) { return new CVOXD(); }
        public int GroupClipMode(int p0) { return 0; }
        public int HideMarkedGroups(int p0) { return 0; }
        public void HideShadow2DInterpretations(int p0) {  }
        public int IGenNewGroupName(string p0, ref string p1) { p1 = ""; return 0; }
        public void IGetName(ref string p0) { p0 = ""; }
        public void Line(double p0, double p1, double p2, double p3) {  }
        public int LineColor(CMVIEW p0) { return 0; }
        public int LineColor(int p0) { return 0; }
        public void LineSmooth(int p0) {  }
        public int LineStyle(int p0, double p1) { return 0; }
        public int LineThick(double p0) { return 0; }
        public int Maker(int p0, int p1, string p2, int p3, string p4, string p5) { return 0; }
        public int MarkAllGroups(int p0) { return 0; }
        public int MarkEmptyGroups(int p0) { return 0; }
        public int MarkGroup(string p0, int p1) { return 0; }
        public void MeasureText(string p0, ref double p1, ref double p2, ref double p3, ref double p4) {  }
        public void MoveGroupToBack(string p0) {  }
        public void PolyLine(int p0, CVV p1, CVV p2) {  }
        public void PolyLine3D(CVV p0, CVV p1, CVV p2) {  }
        public void PolyLineDm(CVV p0, CVV p1) {  }
        public int PolygonPLY(CPLY p0) { return 0; }
        public void Rectangle(double p0, double p1, double p2, double p3) {  }
        public int RelocateGroup(string p0, double p1, double p2, double p3, double p4, int p5) { return 0; }
        public void Render(IntPtr p0, int p1, int p2, int p3, int p4, object p5, object p6, object p7, object p8) {  }
        public int ScaleWindow(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
        public int SetClipPLY(CPLY p0) { return 0; }
        public void SetGroupExtClipPLY(string p0, int p1) {  }
        public void SetGroupToPlane(int p0, string p1) {  }
        public int SetGroupTransparency(string p0, double p1) { return 0; }
        public void SetH3DN(C3DN p0) {  }
        public int SetIPJ(CIPJ p0) { return 0; }
        public int SetIPJ(object p0) { return 0; }
        public int SetPlaneEquation(int p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9) { return 0; }
        public void SetPlaneSurfInfo(int p0, int p1, double p2, double p3, double p4, double p5) {  }
        public void SetPlaneSurface(int p0, string p1) {  }
        public void SetThinRes(int p0) {  }
        public int SetUserIPJ(CIPJ p0) { return 0; }
        public int SetWindow(double p0, double p1, double p2, double p3, int p4) { return 0; }
        public int SetWorkingIPJ(CIPJ p0) { return 0; }
        public int SetWorkingIPJ(object p0) { return 0; }
        public void Sphere3D(double p0, double p1, double p2, double p3) {  }
        public int StartGroup(string p0, int p1) { return 0; }
        public void SymbColor(int p0) {  }
        public int SymbFillColor(int p0) { return 0; }
        public void SymbFont(string p0, int p1, int p2, int p3) {  }
        public void SymbNumber(int p0) {  }
        public void SymbSize(double p0) {  }
        public void Symbol(double p0, double p1) {  }
        public void Symbols(CVV p0, CVV p1) {  }
        public int Text(string p0, double p1, double p2) { return 0; }
        public void TextAngle(double p0) {  }
        public int TextColor(CMVIEW p0) { return 0; }
        public int TextColor(int p0) { return 0; }
        public int TextFont(string p0, int p1, int p2, int p3) { return 0; }
        public int TextRef(int p0) { return 0; }
        public int TextSize(double p0) { return 0; }
        public int TranScale(double p0, double p1, double p2, double p3) { return 0; }
        public void Transparency(double p0) {  }
        public void VOXD(CVOXD p0, string p1) {  }
        public int ViewToPlot(ref double p0, ref double p1) { return 0; }
        /// <summary>
        /// False even for a view just created. The host gives true for a live handle.
        /// </summary>
        public bool bIsValid() { return false; }
        public int iCreatePlane(string p0) { return 0; }
        public int iExistGroup(string p0) { return 0; }
        public int iFindGroup(string p0) { return 0; }
        public int iFindPlane(string p0) { return 0; }
        public int iIsGroup(string p0, int p1) { return 0; }
        public int iIsGroupEmpty(string p0) { return 0; }
        public int iIsProjectionEmpty() { return 0; }
        public int iIsSection() { return 0; }
        public int iIsView3D() { return 0; }
        public int iIsVisible() { return 0; }
        public int iListGroups(CLST p0, int p1) { return 0; }
        public int iSetExtClipPLY(int p0, string p1, CPLY p2) { return 0; }
        public double rGetMapScale() { return 0.0; }
        public double rNorth() { return 0.0; }
        public double rScaleMM() { return 0.0; }
        public double rScaleYMM() { return 0.0; }
        public static CMVIEW Create(CMAP p0, string p1, double p2) { return new CMVIEW(); }
        public static CMVIEW Create(object p0, string p1, int p2) { return new CMVIEW(); }
        public static CMVIEW Create(object p0, string p1, object p2) { return new CMVIEW(); }
        public static class MODE
        {
            public const int EXISTING = 0;
        }
        public static class ModeEnum
        {
            public const int MVIEW_WRITEOLD = 2;
        }
        public static class eGroupIs
        {
            public const int TEMPORARY_GROUP = 0;
        }
        public static class eMode
        {
            public const int ACTIVATE = 0;
        }
    }

    public partial class CMVU : CHANDLE
    {
        internal CMVU() : base() { }
        public static int CDIPixelPlot(CMVIEW p0, string p1, CVA p2, CVA p3, CVV p4, CITR p5) { return 0; }
        public static int CDIPixelPlot3D(CMVIEW p0, string p1, CVA p2, CVA p3, CVV p4, CVV p5, CITR p6) { return 0; }
        public static int ColorBar(CMVIEW p0, CITR p1, int p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
        public static void ColorBarREG(CMVIEW p0, CITR p1, object p2, CREG p3) {  }
        public static int ColorBarStyle(CMVIEW p0, CITR p1, int p2, double p3, double p4, double p5, double p6, double p7, int p8) { return 0; }
        public static int GenerateSurfaceFromVoxel(CMVIEW p0, CVOX p1, int p2, int p3, double p4, double p5, int p6, double p7, double p8, string p9) { return 0; }
        public static int ImportGOCADSurface(CMVIEW p0, string p1, int p2) { return 0; }
        public static int Mapset(CMAP p0, string p1, string p2, double p3, double p4, double p5, double p6, string p7, int p8, int p9, double p10, double p11, double p12, double p13, double p14, double p15, double p16) { return 0; }
        public static int iMapsetTest(double p0, double p1, double p2, double p3, string p4, int p5, int p6, ref double p7, double p8, double p9, double p10, double p11, double p12, double p13) { return 0; }
    }

    public partial class CPG : CHANDLE
    {
        internal CPG() : base() { }
        public int Copy(CPG p0) { return 0; }
        public void Range(ref double p0, ref double p1) {  }
        public void ReadCol(int p0, int p1, int p2, CVV p3) {  }
        public void ReadCol3D(int p0, int p1, int p2, int p3, CVV p4) {  }
        public int ReadRow(int p0, int p1, int p2, CVV p3) { return 0; }
        public void ReadRow3D(int p0, int p1, int p2, int p3, CVV p4) {  }
        public int Statistics(CST p0) { return 0; }
        public void WriteCol(int p0, int p1, int p2, CVV p3) {  }
        public void WriteCol3D(int p0, int p1, int p2, int p3, CVV p4) {  }
        public int WriteRow(int p0, int p1, int p2, CVV p3) { return 0; }
        public void WriteRow3D(int p0, int p1, int p2, int p3, CVV p4) {  }
        /// <summary>
        /// 0 even for a pager made by Create, whose grid has rows by columns cells; the host gives
        /// the real count.
        /// </summary>
        public int iNCols() { return 0; }
        public int iNRows() { return 0; }
        public int iNSlices() { return 0; }
        /// <summary>
        /// Always 0.0, even for a cell that Create filled with dummies.
        /// </summary>
        public double rGet(int p0, int p1) { return 0.0; }
        /// <summary>A pager of rows by columns of dummies.</summary>
        public static CPG Create(int rows, int cols, int type)
        {
            var pg = new CPG { m_Z = new double[rows, cols] };
            for (int r = 0; r < rows; r++) for (int c = 0; c < cols; c++) pg.m_Z[r, c] = CSYS.rDUMMY;
            return pg;
        }
        public static CPG Create3D(int p0, int p1, int p2, int p3) { return new CPG(); }
        public static class eType
        {
            public const int GS_FLOAT3D = 0;
        }
    }

    public partial class CPGEXP : CHANDLE
    {
        internal CPGEXP() : base() { }
        public void AddPager(CPG p0, string p1) {  }
        public int DoFormula(string p0, int p1) { return 0; }
        public static CPGEXP Create() { return new CPGEXP(); }
    }

    public partial class CPJ
    {
        public int ClipPLY(double p0, double p1, double p2, double p3, double p4, CPLY p5) { return 0; }
        public int ConvertVV(CVV p0, CVV p1) { return 0; }
        public int ConvertVV3(CVV p0, CVV p1, CVV p2) { return 0; }
        public int ConvertVV3(object p0, object p1, object p2) { return 0; }
        public int ConvertXY(ref double p0, ref double p1) { return 0; }
        public void ConvertXYFromXYZ(ref double p0, ref double p1, double p2) {  }
        public void ConvertXYZ(ref double p0, ref double p1, ref double p2) {  }
        public int ProjectBoundingRectangle(ref double p0, ref double p1, ref double p2, ref double p3) { return 0; }
        public static CPJ CreateIPJ(CIPJ p0, CIPJ p1) { return new CPJ(); }
    }

    public partial class CPLY : CHANDLE
    {
        internal CPLY() : base() { }
        public int AddPolygon(CVV p0, CVV p1) { return 0; }
        public void ChangeIPJ(CIPJ p0) {  }
        public void Clear() {  }
        public int Extent(ref double p0, ref double p1, ref double p2, ref double p3) { return 0; }
        public int GetIPJ(CIPJ p0) { return 0; }
        public int GetPolygon(CVV p0, CVV p1, int p2) { return 0; }
        public void LoadTable(string p0) {  }
        public void Rotate(double p0, double p1, double p2) {  }
        public int iNumPoly() { return 0; }
        public double rArea() { return 0.0; }
        public static CPLY Create() { return new CPLY(); }
    }

    public partial class CRA : CHANDLE
    {
        internal CRA() : base() { }
        public void IiGets(ref string p0) { p0 = ""; }
        public int iLen() { return 0; }
        public static CRA Create(string p0) { return new CRA(); }
    }

    public partial class CSBF
    {
        public CSBF Create(string p0, int p1) { return new CSBF(); }
        public int DelFile(string p0) { return 0; }
        public int iExistDir(string p0) { return 0; }
        public static CSBF hGetDB(CDB p0) { return new CSBF(); }
    }

    public partial class CSEMPLOT : CHANDLE
    {
        internal CSEMPLOT() : base() { }
        public static int ExportOverlay(string p0, string p1, CMVIEW p2, string p3, int p4, string p5, string p6, string p7, string p8, string p9, string p10, int p11) { return 0; }
        public static void GetFullMineralLST(CLST p0) {  }
        public static void GetFullPositionLST(CLST p0) {  }
        public static void MineralID(CDB p0, double p1, int p2, int p3) {  }
        public static void OverlayLST(CLST p0, int p1, int p2) {  }
    }

    public partial class CST
    {
        public int Data(int p0) { return 0; }
        public void GetHistogramBins(CVV p0) {  }
        public int Histogram(int p0) { return 0; }
        public int Histogram2(int p0, double p1, double p2) { return 0; }
        public int Reset() { return 0; }
        public static CST CreateExact() { return new CST(); }
        public static class STATISTICS
        {
            public const int AMAX3D = 0;
            public const int MAX3D = 1;
            public const int NUM = 2;
            public const int RANGE = 3;
            public const int SUMW = 4;
        }
    }

    public partial class CSTR
    {
        /// <summary>
        /// Always 0.0 whatever the text. The host parses the string and gives a dummy when it
        /// cannot.
        /// </summary>
        public static double rScanR(string p0) { return 0.0; }
    }

    public partial class CSURFACE
    {
        public void AddSurfaceItem(CSURFACEITEM p0) {  }
        public CSURFACEITEM GetSurfaceItem(string p0) { return new CSURFACEITEM(); }
        public void GetSurfaceItems(CLST p0) {  }
        public static int AppendVulcanTriangulation(string p0, CIPJ p1, string p2) { return 0; }
        public static CSURFACE Create(string p0, CIPJ p1) { return new CSURFACE(); }
        public static CSURFACE CreateFromVulcanTriangulation(string p0, CIPJ p1, string p2) { return new CSURFACE(); }
        public static CSURFACE Open(string p0, object p1) { return new CSURFACE(); }
        public static void Sync(string p0) {  }
        public static class OpenMode
        {
            public const int READ = 0;
        }
    }

    public partial class CSURFACEITEM : CHANDLE
    {
        internal CSURFACEITEM() : base() { }
        public void ComputeExtendedInfo(ref int p0, ref int p1, ref int p2, ref int p3, ref int p4, ref int p5, ref int p6) {  }
        public void GetDefaultRenderProperties(ref int p0, ref double p1, ref int p2) {  }
        public void GetMesh(object p0, CVV p1, CVV p2, CVV p3, CVV p4, CVV p5, CVV p6) {  }
        public void GetProperties(ref string p0, ref string p1, ref string p2, ref string p3, ref double p4, ref string p5, ref string p6, ref double p7) { p0 = ""; p1 = ""; p2 = ""; p3 = ""; p5 = ""; p6 = ""; }
        public void SetDefaultRenderProperties(object p0, double p1, int p2) {  }
        public int SetProperties(string p0, object p1, string p2, string p3, double p4, string p5, object p6, double p7) { return 0; }
        public int iAddMesh(CVV p0, CVV p1, CVV p2, CVV p3, CVV p4, CVV p5) { return 0; }
        public int iNumComponents() { return 0; }
        public static CSURFACEITEM Create(string p0, string p1) { return new CSURFACEITEM(); }
    }

    public partial class CSYS
    {
        /// <summary>
        /// Nothing is stored, so IiGlobal never sees a value set this way. The host keeps the
        /// global for later reads.
        /// </summary>
        public static void GlobalSet(string p0, string p1) {  }
        public static void GlobalWrite(string p0) {  }
        /// <summary>
        /// Unlike AddLineageParameter, this leaves the stored parameter in place.
        /// </summary>
        public static int RemoveLineageParameter(string p0) { return 0; }
        public const int iNULL = 0;
    }

    public partial class CTPAT : CHANDLE
    {
        internal CTPAT() : base() { }
        public void IGetSolidPattern(int p0, ref string p1, ref string p2, ref string p3, ref int p4) { p1 = ""; p2 = ""; p3 = ""; }
        public void LoadCSV(string p0) {  }
        public void SetupTranslationVV(object p0, int p1, CVV p2) {  }
        public int iCode(string p0) { return 0; }
        public int iSize() { return 0; }
        public static CTPAT Create() { return new CTPAT(); }
    }

    public partial class CUSERMETA : CHANDLE
    {
        internal CUSERMETA() : base() { }
        public static void UpdateExtents2D(string p0, CIPJ p1, object p2, object p3, object p4, object p5) {  }
        public static int UpdateFileType(string p0, string p1) { return 0; }
    }

    public partial class CVA
    {
        public double rGetReal(int p0, int p1) { return 0.0; }
    }

    public partial class CVM : CHANDLE
    {
        internal CVM() : base() { }
        public int SetReal(int p0, double p1) { return 0; }
        public double rGetReal(int p0) { return 0.0; }
        public static CVM Create(int p0, int p1) { return new CVM(); }
    }

    public partial class CVOX : CHANDLE
    {
        internal CVOX() : base() { }
        public int CalcStats(CST p0) { return 0; }
        public int ConvertDensityToVelocity(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10) { return 0; }
        public void ConvertNumericToThematic(CVV p0, string p1) {  }
        public void ConvertThematicToNumeric(CVV p0, string p1) {  }
        public int ConvertVelocityInRangeToDensity(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, string p10) { return 0; }
        public int ConvertVelocityToDensity(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, string p8) { return 0; }
        public CPG CreatePG() { return new CPG(); }
        public CPG CreateTypePG(int p0) { return new CPG(); }
        public void ExportDB(CDB p0, string p1, int p2, int p3, int p4, int p5, int p6) {  }
        public void ExportSegY(object p0, object p1) {  }
        public void GetArea(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5) {  }
        /// <summary>
        /// Null, not a coordinate system object, so callers get nothing to read.
        /// </summary>
        public object GetCoordinateSystem() { return null; }
        public int GetGridSectionCellSizes(double p0, ref double p1, ref double p2) { return 0; }
        public int GetIPJ(CIPJ p0) { return 0; }
        public void GetITR(CITR p0) {  }
        public int GetLocation(ref double p0, ref double p1, ref double p2, CVV p3, CVV p4, CVV p5) { return 0; }
        public int GetRealLocation(ref double p0, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5, ref double p6, ref double p7, ref double p8, ref double p9, ref double p10, ref double p11) { return 0; }
        public object GetStatistics() { return null; }
        public void GetTPAT(CTPAT p0) {  }
        public void GridFillInterpolate(string p0, double p1) {  }
        public void Interpolate(string p0, int p1, double p2) {  }
        public void InvertZ(string p0) {  }
        public void Merge(CVOX p0, CREG p1, string p2) {  }
        public int RescaleCellSizes(double p0) { return 0; }
        public void SampleCDI(CDB p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, string p8) {  }
        public int SampleCDIToTopography(CDB p0, int p1, int p2, int p3, CVV p4, int p5, string p6, string p7) { return 0; }
        public int SampleVV(CVV p0, CVV p1, CVV p2, int p3, CVV p4) { return 0; }
        public void SetIPJ(CIPJ p0) {  }
        public int SetOrigin(int p0, int p1, int p2, int p3) { return 0; }
        public void SetTPAT(CTPAT p0) {  }
        public int SliceIPJ(string p0, CIPJ p1, int p2, double p3, double p4, double p5, double p6, int p7, int p8) { return 0; }
        public void WindowPLY(CPLY p0, int p1, double p2, double p3, string p4, int p5) {  }
        public void WindowXYZ(double p0, double p1, double p2, double p3, double p4, double p5, string p6, int p7) {  }
        /// <summary>
        /// Gives false as bIsValid does, so a null check and a validity check on the same voxel
        /// never agree.
        /// </summary>
        public bool bIsNull() { return false; }
        public bool bIsValid() { return false; }
        public int iCanAppendTo(string p0) { return 0; }
        public int iIsThematic() { return 0; }
        public int iIsVectorVoxel() { return 0; }
        public static CVOX GeneratePG(string p0, CPG p1, double p2, double p3, double p4, double p5, double p6, double p7, CIPJ p8, CMETA p9) { return new CVOX(); }
        public static void GenerateVectorVoxelFromDB(string p0, CDB p1, int p2, int p3, int p4, int p5, double p6, double p7) {  }
        public static int IDWGridDB(string p0, CDB p1, int p2, int p3, int p4, int p5, CREG p6) { return 0; }
        public static CVOX Krig(string p0, double p1, int p2, CVV p3, CVV p4, CVV p5, CVV p6, CIPJ p7, CREG p8) { return new CVOX(); }
        public static void LogGridPointsZEx(string p0, string p1, double p2, string p3, object p4, double p5, double p6, int p7, int p8, int p9, double p10, ref double p11, ref double p12, double p13, ref double p14, double p15, double p16, double p17, double p18, double p19, int p20, double p21, int p22, CVV p23, CVV p24, CVV p25, CVV p26, CIPJ p27) {  }
        public static CVOX Math(string p0, string p1, string p2, string p3, string p4, CLST p5) { return new CVOX(); }
        public static void Sync(string p0) {  }
        public static void TINGridDB(string p0, CDB p1, int p2, int p3, int p4, int p5, int p6, CVV p7, CREG p8) {  }
        public static double rComputeCellSize(double p0, double p1, double p2, double p3, double p4, double p5) { return 0.0; }
    }

    public partial class CVOXD : CHANDLE
    {
        internal CVOXD() : base() { }
        public void GetITR(CITR p0) {  }
        public void IGetName(ref string p0) { p0 = ""; }
        /// <summary>
        /// False even for a handle just created. The host gives true for a live handle.
        /// </summary>
        public bool bIsValid() { return false; }
        public static CVOXD Create(CVOX p0, string p1, int p2, double p3) { return new CVOXD(); }
        public static CVOXD Create(object p0, string p1, int p2, double p3) { return new CVOXD(); }
        public static CVOXD CreateThematic(CVOX p0) { return new CVOXD(); }
        public static CVOXD CreateThematic(object p0) { return new CVOXD(); }
    }

    public partial class CVOXE : CHANDLE
    {
        internal CVOXE() : base() { }
        public int Profile(CVV p0, CVV p1, CVV p2, CVV p3, int p4) { return 0; }
        public static CVOXE Create(CVOX p0) { return new CVOXE(); }
    }

    public partial class CVULCAN : CHANDLE
    {
        internal CVULCAN() : base() { }
        public static int BlockModelToVoxel(string p0, CIPJ p1, object p2, object p3, object p4, string p5) { return 0; }
        public static int GetBlockModelStringVariableValues(string p0, string p1, CLST p2) { return 0; }
        public static int GetBlockModelVariableInfo(string p0, int p1, CLST p2) { return 0; }
        public static int IsValidTriangulationFile(string p0) { return 0; }
        public static void TriangulationToView(string p0, CIPJ p1, CMVIEW p2, string p3) {  }
    }

    public partial class CVV
    {
        public int Add2(double p0, object p1, double p2, object p3) { return 0; }
        public int FillString(string p0) { return 0; }
    }

    public partial class CWA : CHANDLE
    {
        internal CWA() : base() { }
        public static CWA CreateSBFEx(CSBF p0, string p1, int p2, int p3) { return new CWA(); }
    }

    public static class Constant
    {
        public const int AOI_RETURN_CANCEL = -1;
        public const int AOI_RETURN_DEFINE = 1;
        public const int BF_READWRITE_NEW = 1;
        public const int CLIP_ON = 1;
        public const int DB_CATEGORY_CHAN_DOUBLE = 5;
        public const int DB_CATEGORY_LINE_GROUP = 200;
        public const int DB_CHAN_PROTECTED = 1;
        public const int DB_CHAN_UNPROTECTED = 0;
        public const int DB_CHAN_X = 0;
        public const int DB_CHAN_Y = 1;
        public const int DB_CHAN_Z = 2;
        public const int DB_LINE_SELECT_INCLUDE = 0;
        public const int DB_LOCK_READONLY = 0;
        public const int DB_LOCK_READWRITE = 1;
        public const int DB_NAME_FILE = 0;
        public const int DB_OWN_SHARED = 0;
        public const int DB_OWN_USER = 1;
        public const int DB_SYMB_CHAN = 2;
        public const int DB_SYMB_LINE = 1;
        public const int DB_WAIT_INFINITY = -1;
        public const int DOCU_OPEN_VIEW = 0;
        public const int DU_CHANNELS_ALL = 1;
        public const int EDOC_TYPE_GMS3D = 0;
        public const int EMAP_REDRAW_NO = 0;
        public const int FALSE = 0;
        public const int FIND_LOCAL_IXRITRA = 0;
        public const int GEO_DIRECTORY_TBL = 5;
        public const int GIS_TYPE_ARCVIEW = 2;
        public const int GIS_TYPE_MAPINFO = 1;
        public const int GS_DOUBLE = 5;
        public const int GS_FALSE = 0;
        public const double GS_R8DM = -1.0E32;
        public const int GS_REAL = 1;
        public const int GS_TRUE = 1;
        public const int GS_TYPE_DEFAULT = -32767;
        public const int GUI_AUTH_TRUST = 2;
        public const int H_META_INVALID_TOKEN = -1;
        public const int IMG_FILE_READONLY = 0;
        public const int IMG_QUERY_iNX = 7;
        public const int IMG_QUERY_iNY = 8;
        public const int IMG_QUERY_rDX = 13;
        public const int IMG_QUERY_rDY = 14;
        public const int IMG_QUERY_rXO = 11;
        public const int IMG_QUERY_rYO = 12;
        public const int IPJ_ORIENT_SECTION_CROOKED = 6;
        public const int IPJ_TYPE_NONE = 4;
        public const int LST_ITEM_NAME = 0;
        public const int LST_ITEM_VALUE = 1;
        public const int LTB_DELIM_COMMA = 1;
        public const int LTB_TYPE_HEADER = 0;
        public const int MAP_LIST_MODE_NOT3D = 2;
        public const int MAP_WRITEOLD = 2;
        public const int MVIEW_EXTENT_ALL = 0;
        public const int MVIEW_READ = 0;
        public const int MVIEW_UNIT_VIEW = 0;
        public const int MVIEW_WRITEOLD = 2;
        public const int NULLSYMB = -1;
        public const int STR_DB_SYMBOL = 64;
        public const int STR_FILE = 1040;
        public const int STR_FILE_PART_NAME = 0;
        public const int STR_VIEW = 2080;
        public const int SYS_DIR_GEOTEMP = 3;
        public const int SYS_DIR_LOCAL = 0;
        public const int SYS_DIR_USER = 2;
        public const int SetCoordinateSystem = 0;
        public const int TRUE = 1;
        public const int VA_COL = 1;
        public const int iDUMMY = -2147483647;
        public const double rDUMMY = -1.0E32;
        public const double rMAX = 1.0E32;
        public const double rMIN = -1.0E32;
    }

    public static class CONSTANTS
    {
        public const int FALSE = 0;
        public const int NOT_FOUND = -1;
        public const double RAD2DEG = 180.0 / System.Math.PI;
        public const double REAL_DUMMY = -1.0E32;
        public const int TRUE = 1;
        public const int iDUMMY = -2147483647;
        public const int iNO = 0;
        public const int iYES = 1;
        public const double rDUMMY = -1.0E32;
    }

    public static class CCONSTANTS
    {
        public const double DUMMY = -1.0E32;
        public const int DU_DIRECTGRID_MAXIMUM = 0;
        public const int DU_DIRECTGRID_MEAN = 0;
        public const int DU_DIRECTGRID_MINIMUM = 0;
        public const int ITRUE = 1;
        public const double rDUMMY = -1.0E32;
        public const double rdDummy = -1.0E32;
    }

    public static class CLASSIC
    {
        public const int iFALSE = 0;
        public const int iITR_ZONE_DEFAULT = 0;
        public const int iITR_ZONE_EQUALAREA = 3;
        public const int iITR_ZONE_LINEAR = 1;
        public const int iITR_ZONE_LOGLINEAR = 5;
        public const int iITR_ZONE_NORMAL = 2;
        public const int iNO = 0;
        public const int iTYPE_DOUBLE = 0;
        public const int iYES = 1;
    }

    public static class RDX
    {
        public const double rDUMMY = -1.0E32;
    }

    public static class DEF
    {
        public const int iDUMMY = -2147483647;
        public const double rDUMMY = -1.0E32;
    }

    public static partial class AA
    {
        public static class ADD_GRIDS
        {
            public const int ZG = 0;
        }
        public static class CLASS
        {
            public const int CHAN = 0;
        }
        public static class DB_WAIT
        {
            public const int INFINITY = -1;
        }
        public static class EXPR
        {
            public const int SYMBOL_BANNER = 0;
        }
        public static class GS_TYPES
        {
            public const int DEFAULT = 0;
        }
        public static class IMG_FILE
        {
            public const int READ_ONLY = 0;
        }
        public static class LOAD_SYMB
        {
            public const int READ_ONLY = 0;
            public const int WRITE_NEW = 1;
        }
        public static class PROGRESS
        {
            public const int NAME = 0;
            public const int NO_NAME = 1;
        }
        public static class STATS_DB
        {
            public const int COUNT = 0;
        }
        public static class SYMBOL_LST
        {
            public const int CHAN = 0;
            public const int LINE = 1;
        }
        public static class SYMBOL_STATUS
        {
            public const int LOADED = 0;
        }
        public static class SYMB_TYPE
        {
            public const int CHAN = 0;
        }
    }

    public static class dbSymType
    {
        public const int BOOLEAN = 0;
        public const int REAL = 1;
    }

    public static class EnumChanLock
    {
        public const int READ_LOCK = 0;
        public const int WRITE_LOCK = 0;
    }

    public static class GS_TYPES
    {
        public const int GS_FLOAT = 4;
        public const int GS_TYPE_DEFAULT = -32767;
    }

    public static class IMG_FILE
    {
        public const int IMG_FILE_READONLY = 0;
        public const int READONLY = 0;
        public const int READORWRITE = 0;
    }

}
