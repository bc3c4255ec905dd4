/*
 * Lets the user pick a local datum transform for each data source whose datum differs from its
 * destination's, then writes that choice into the source's CIPJ. Callers first register sources
 * through a bAddSource* method, which keeps a non-geographic source only when iCompareDatums
 * against the destination returns 0 and copies that destination into m_oIPJTo. They then call a
 * bRun* entry that fixes the source type. bRun fills the form, shows it when interactive and calls
 * Execute, while the list, combo and OK handlers keep m_arrstrLDT current. SHP work reads the
 * datum, ldatum and datumtrf tables, and LYR work goes through ArcCore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

using Ixritra.Map;
using Ixritra.Core;
using Ixritra.Desk;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DatumReprojection
{
    [Translation("core", "GX/CoordinateSystem")]
    public class DatumReprojection : BaseForm
    {
        /// <summary>
        /// SHP sources use Ixritra datum and transform names. LYR sources use ESRI GCS ids and ESRI
        /// transform names, resolved through ArcCore.
        /// </summary>
        protected enum DataSourceType
        {
            SHP = 0,
            LYR
        }

        /// <summary>
        /// MAP is the zero value and so the field's default; only bRunSHPDB selects DB, and the
        /// destination type only changes the explanatory text InitializeForm shows for SHP sources.
        /// </summary>
        protected enum DataDestinationType
        {
            MAP = 0,
            DB
        }

        /// <summary>
        /// Capacity of the per-source arrays below. The add methods index these arrays by
        /// m_iSourceCount, so callers must keep the number of added sources at or below this value;
        /// the bRunWithNames* and bRunForMXD entries return false for any iN outside
        /// 1..MAX_SOURCES.
        /// </summary>
        protected const int              MAX_SOURCES = 10;
        /// <summary>
        /// Number of filled slots; slot i of m_arrstrDataSource, m_arroIPJFrom and m_arrstrLDT
        /// describes the same source. bRun sets it back to 0 at the end of every run that had
        /// sources.
        /// </summary>
        protected int                    m_iSourceCount;
        protected string[]               m_arrstrDataSource = new string[MAX_SOURCES];
        /// <summary>
        /// Holds the caller's CIPJ objects themselves, not copies, so the transform Execute sets is
        /// visible to the caller; the bRunWithNames* and bRunForMXD methods rely on this when they
        /// read the transform name back from their own arrays.
        /// </summary>
        protected CIPJ[]                 m_arroIPJFrom = new CIPJ[MAX_SOURCES];
        /// <summary>
        /// Destination coordinate system shared by all sources. Each add that keeps a source
        /// overwrites it with that add's destination, so after several adds the last kept one's
        /// destination is the one used.
        /// </summary>
        protected CIPJ                   m_oIPJTo;
        /// <summary>
        /// Chosen transform per source. SHP stores Ixritra names here and LYR stores ESRI names;
        /// Execute reads it in that form. An empty entry leaves that source's CIPJ unchanged.
        /// </summary>
        protected string[]               m_arrstrLDT = new string[MAX_SOURCES];
        protected DataSourceType         m_eDataSourceType;
        protected DataDestinationType    m_eDataDestinationType;
        /// <summary>
        /// Lookup tables loaded by InitializeForm, with datum and Datum_Alias also loaded by
        /// bRunForMXD. The m_i*Field* members below are column numbers resolved from these tables
        /// by field name and are meaningful only after that loading.
        /// </summary>
        protected CLTB                   m_oDatumCSV;
        protected CLTB                   m_oLdatumCSV;
        protected CLTB                   m_oDatumTrfCSV = null;
        protected CLTB                   m_oESRIDatumTrfCSV = null;
        protected CLTB                   m_oDatumAliasCSV;
        protected int                    m_iAreaOfUseFieldInLdatumCSV;
        protected int                    m_iDatumTrfFieldInDatumCSV;
        protected int                    m_iEsriGCSFieldInDatumCSV;
        protected int                    m_iDatumFieldInDatumCSV;
        protected int                    m_iDatumTrfFieldInLdatumCSV;
        protected int                    m_iDatumFieldInLdatumCSV;
        protected int                    m_iCodeFieldInDatumTrfCSV;
        protected int                    m_iAreaOfUseFieldInDatumTrfCSV;
        protected int                    m_iDxFieldInDatumTrfCSV;
        protected int                    m_iDyFieldInDatumTrfCSV;
        protected int                    m_iDzFieldInDatumTrfCSV;
        protected int                    m_iRxFieldInDatumTrfCSV;
        protected int                    m_iRyFieldInDatumTrfCSV;
        protected int                    m_iRzFieldInDatumTrfCSV;
        protected int                    m_iScaleFieldInDatumTrfCSV;
        protected int                    m_iDatumTrfFieldInESRIDatumTrfCSV;
        protected int                    m_iCodeFieldInESRIDatumTrfCSV;
        protected int                    m_iAliasFieldInDatumAliasCSV;
        protected int                    m_iDatumFieldInDatumAliasCSV;
        protected CLST                   m_oLST = null;
        /// <summary>
        /// Set while the combo box is refilled or renamed so that its SelectedValueChanged handler
        /// returns at once; otherwise a display-only change would overwrite m_arrstrLDT and the
        /// shown parameters.
        /// </summary>
        protected bool                   m_bDropDownConversionInProgress;
        /// <summary>
        /// When true with a single source, the dialog swaps what it shows: the source row and Datum
        /// From list show the destination, Datum To shows the source datum, and the handlers read
        /// the source datum from Datum To. InitializeForm clears it when more than one source is
        /// registered.
        /// </summary>
        protected bool                   m_bReverseSourceAndViewDatumsInDisplay;
        /// <summary>
        /// Records that ArcCore.Create has been tried, so creation is attempted at most once per
        /// form even when it yields null; every user of ipArcCore tests the result for null.
        /// </summary>
        private   bool                   m_firstArcCoreRequest;
        private   IArcCore               m_ipArcCore = null;

        private IContainer               components;
        private PanelControl             m_panelButtons;
        private ButtonControl            m_btnOK;
        private ButtonControl            m_btnCancel;
        private ComboBoxControl          m_comboBoxControl_LocalDatumTransform;
        private LabelControl             m_labelControl_LocalDatumTransform;
        private ListBox                  m_listBox_DatumFrom;
        private EditStringControl        m_editStringControl_DatumTo;
        private LabelControl             m_labelControl_DatumTo;
        private LabelControl             m_labelControl_DatumFrom;
        private LabelControl             m_labelControl_Info2;
        private RichTextBox              m_richTextBox_Info1;
        private LabelControl             m_labelControl_TranslationLabel;
        private LabelControl             m_labelControl_RotationLabel;
        private LabelControl             m_labelControl_ScaleLabel;
        private ListView                 m_listView_Sources;
        private ColumnHeader             m_columnHeader_DataSource;
        private ColumnHeader             m_columnHeader_Datum;
        private LinkLabel                m_linkLabel_pdf;
        private RichTextBox              m_richTextBox_NoLDTsAvailable;
        /// <summary>
        /// Binds the combo box and the Datum To field to named parameters (see
        /// InitializeComponent); bRun calls RefreshControls on it when not interactive, and the OK
        /// handler writes the controls back through it.
        /// </summary>
        private Ixritra.GX.Controls.INI                    ini;
        private InfoLabel                infoLabel_ScaleValue;
        private InfoLabel                infoLabel_RotationValues;
        private InfoLabel                infoLabel_TranslationValues;
        /// <summary>
        /// A display-only choice: switching it renames the combo entries, but m_arrstrLDT keeps the
        /// naming of the source type because the combo handler is suppressed during renaming.
        /// </summary>
        private DualChoiceRadioControl   dualChoiceIxritraOrEsriNames;

        #region Initialization

        public DatumReprojection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the native handle to BaseForm. Both constructors only build the controls; the
        /// form is filled later by InitializeForm from within bRun.
        /// </summary>
        public DatumReprojection(IntPtr pGeo)
            :base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ArcCore object is released whether or not disposing is true, and the reference is
        /// cleared; the designer components are released only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_ipArcCore != null)
            {
                m_ipArcCore.Dispose();
            }
            m_ipArcCore = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lazily creates the ArcCore object on first access and then returns the same reference,
        /// which may be null; callers check for null before use.
        /// </summary>
        private IArcCore ipArcCore
        {
            get
            {
                if (!m_firstArcCoreRequest)
                {
                    m_ipArcCore = ArcCore.Create(false);
                    m_firstArcCoreRequest = true;
                }
                return m_ipArcCore;
            }
        }

        /// <summary>
        /// Called from bRun once sources are registered and the source type is set. It loads the
        /// lookup tables, picks a starting transform for each source, fills the source list and the
        /// Datum From list, and ends by selecting the first Datum From entry, which fills the combo
        /// box. The translation calls bracket the text changes.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            
            TranslateControls();
            
            base.InitializeForm();
            
            if (m_eDataSourceType.Equals (DataSourceType.SHP))
            {
                if (m_eDataDestinationType.Equals(DataDestinationType.MAP))
                {
                    m_richTextBox_Info1.Text = @_("The following data sources use a datum that is different from the one used by the data view you are adding the data into.");
                }
                else if (m_eDataDestinationType.Equals(DataDestinationType.DB))
                {
                    m_richTextBox_Info1.Text = @_("The following data sources use a datum that is different from the one used by the X/Y channels you are adding the data into.");
                }
                m_listView_Sources.Columns[1].Text = @_("Datum");
            }
            else if (m_eDataSourceType.Equals (DataSourceType.LYR))
            {
                m_richTextBox_Info1.Text = @_("The following data sources use a geographic coordinate system that is different from the one used by the data view you are adding the data into.");
                m_listView_Sources.Columns[1].Text = @_("Geographic Coordinate System");
            }
            
            SetTextForLinkLabel (@_("View ESRI's geographic transformation PDF online"));

            // Tables are loaded again on each call, and the column lookups that follow read from
            // these new objects.
            m_oDatumCSV = CLTB.Create("datum", 0, 1, "");
            m_oLdatumCSV = CLTB.Create("ldatum", 0, 1, "");
            m_oDatumTrfCSV = CLTB.Create("datumtrf", 0, 1, "");
            m_oESRIDatumTrfCSV = CLTB.Create("esridatumtrf", 0, 1, "");
            m_oDatumAliasCSV = CLTB.Create("Datum_Alias", 0, 1, "");

            // Column numbers resolved once here and used by every later table read in this class.
            m_iAreaOfUseFieldInLdatumCSV = m_oLdatumCSV.iFindField ("Area_of_use");
            m_iDatumTrfFieldInDatumCSV = m_oDatumCSV.iFindField("Datum_trf");
            m_iEsriGCSFieldInDatumCSV = m_oDatumCSV.iFindField("ESRI");
            m_iDatumFieldInDatumCSV = m_oDatumCSV.iFindField("Datum");
            m_iDatumTrfFieldInLdatumCSV = m_oLdatumCSV.iFindField ("Datum_trf");
            m_iDatumFieldInLdatumCSV = m_oLdatumCSV.iFindField ("Datum");
            m_iCodeFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("Code");
            m_iAreaOfUseFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("Area_of_use");
            m_iDxFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("dX");
            m_iDyFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("dY");
            m_iDzFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("dZ");
            m_iRxFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("Rx");
            m_iRyFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("Ry");
            m_iRzFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("Rz");
            m_iScaleFieldInDatumTrfCSV = m_oDatumTrfCSV.iFindField ("scale");
            m_iDatumTrfFieldInESRIDatumTrfCSV = m_oESRIDatumTrfCSV.iFindField ("Datum_trf");
            m_iCodeFieldInESRIDatumTrfCSV = m_oESRIDatumTrfCSV.iFindField ("Code");
            m_iAliasFieldInDatumAliasCSV = m_oDatumAliasCSV.iFindField("Alias"); 
            m_iDatumFieldInDatumAliasCSV = m_oDatumAliasCSV.iFindField("Datum");

            // Chooses a starting transform for each source: a remembered choice comes first, then
            // for SHP the LOCAL_DATUM global and a table match, and for LYR the first transform
            // ArcCore lists for the GCS pair. When nothing is found the entry is stored as empty.
            for (int i = 0; i < m_iSourceCount; i++)
            {
                bool bFound = false;

                string strFrom = string.Empty;
                string strTo = string.Empty;
                string strEntry = string.Empty;
                
                m_arroIPJFrom[i].IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strFrom);
                m_oIPJTo.IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strTo);

                if (m_eDataSourceType.Equals(DataSourceType.SHP))
                {
                    // Keys are built from the datum names, so datums A and B give key "A_TO_B".
                    // SetValuesToINI writes back under the same group and key, so the choice made
                    // at the last OK is found here on the next run.
                    CSYS.GtString("DATUMREPROJECTIONSHP", string.Format("{0}_TO_{1}", strFrom, strTo), ref strEntry);
                }
                else if (m_eDataSourceType.Equals(DataSourceType.LYR))
                {
                    CSYS.GtString("DATUMREPROJECTION", string.Format("{0}_TO_{1}", strFrom, strTo), ref strEntry);
                }

                // A remembered entry is accepted only if it still resolves: for SHP it must be an
                // Area_of_use value in the ldatum table, for LYR ArcCore must know it. An
                // unresolvable entry falls through to the searches below.
                if (strEntry.Length > 0)
                {
                    if (m_eDataSourceType.Equals(DataSourceType.SHP))
                    {
                        if (-1 != m_oLdatumCSV.iSearch(0, m_iAreaOfUseFieldInLdatumCSV, strEntry))
                        {
                            m_arrstrLDT[i] = strEntry;
                            bFound = true;
                        }
                    }
                    else if (m_eDataSourceType.Equals(DataSourceType.LYR))
                    {
                        if (null != ipArcCore && ArcDatumTransform.IsLDTKnown(ipArcCore, strEntry))
                        {
                            m_arrstrLDT[i] = strEntry;
                            bFound = true;
                        }
                    }
                }

                if (!bFound)
                {
                    string strLDT = string.Empty;
                
                    if (m_eDataSourceType.Equals(DataSourceType.SHP))
                    {
                        string strDatum = string.Empty;
                        m_arroIPJFrom[i].IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strDatum);

                        // try LOCAL_DATUM.{strDatum} first
                        if (0 == CSYS.IiGlobal(string.Format("LOCAL_DATUM.{0}", strDatum), ref strLDT))
                        {
                            // The global value is used only when IiGlobal returns 0 and the value
                            // names an Area_of_use row in ldatum; continue then skips the
                            // assignment at the end of this block, keeping the value just stored.
                            if (-1 != m_oLdatumCSV.iSearch(0, m_iAreaOfUseFieldInLdatumCSV, strLDT))
                            {
                                m_arrstrLDT[i] = strLDT;
                                continue;
                            }
                        }

                        //
                        // try to find a closest match
                        //

                        strLDT = string.Empty;

                        string strDatumTrf = string.Empty;
                        // Closest match: if the datum row names a Datum_trf, the first ldatum row
                        // with the same Datum_trf supplies the name; otherwise the first ldatum
                        // row whose Datum equals the source datum does. With neither, strLDT stays
                        // empty.
                        m_oDatumCSV.IGetString(m_oDatumCSV.iFindKey(strDatum), m_iDatumTrfFieldInDatumCSV, ref strDatumTrf);

                        if (!string.IsNullOrEmpty(strDatumTrf))
                        {
                            int index = m_oLdatumCSV.iSearch(0, m_iDatumTrfFieldInLdatumCSV, strDatumTrf);
                            if (-1 != index)
                            {
                                m_oLdatumCSV.IGetString(index, m_iAreaOfUseFieldInLdatumCSV, ref strLDT);
                            }
                        }
                        else
                        {
                            int index = m_oLdatumCSV.iSearch(0, m_iDatumFieldInLdatumCSV, strDatum);
                            if (-1 != index)
                            {
                                m_oLdatumCSV.IGetString(index, m_iAreaOfUseFieldInLdatumCSV, ref strLDT);
                            }
                        }
                    }
                    else if (m_eDataSourceType.Equals(DataSourceType.LYR))
                    {
                        // LYR has no table fallback: the first id ArcCore returns for the source
                        // and destination GCS ids is taken, and an empty array, also returned when
                        // ArcCore is missing or throws, leaves the entry empty.
                        string[] LDTarray = strGetEsriLDTIdsFromEsriGCSIdPair(
                                                strGetEsriGCSIdFromIPJ(m_arroIPJFrom[i]), strGetEsriGCSIdFromIPJ(m_oIPJTo));                       
                        if (LDTarray.Length > 0)
                        {
                            strLDT = LDTarray[0];
                        }
                    }
                    
                    // Reached with an empty strLDT when nothing matched; the selection the Datum
                    // From handler makes later can still replace it through the combo handler.
                    m_arrstrLDT[i] = strLDT;
                }
            }
            
            // Shared list that the Datum From handler clears and refills each time an entry is
            // selected.
            m_oLST = CLST.Create(4096);

            // One list view row per source, but each datum name or GCS id enters the Datum From
            // list once, so sources sharing a datum share one list entry and, through the combo
            // handler, one transform.
            for (int i = 0; i < m_iSourceCount; i++)
            {
                string strFrom = string.Empty;
                
                if (m_eDataSourceType.Equals(DataSourceType.SHP))
                {
                    m_arroIPJFrom[i].IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strFrom);
                }
                else
                {
                    strFrom = strGetEsriGCSIdFromIPJ(m_arroIPJFrom[i]);
                }
                
                string[] subItems = new string[] { m_arrstrDataSource[i], strFrom };
                ListViewItem item = new ListViewItem(subItems);
                m_listView_Sources.Items.Add(item);
                if (!(m_listBox_DatumFrom.Items.Contains(strFrom)))
                {
                    m_listBox_DatumFrom.Items.Add(strFrom);
                }
            }

            // Starts the combo in the naming of the source type, so until the user switches, the
            // displayed names are the ones that get stored.
            if (m_eDataSourceType.Equals(DataSourceType.SHP))
            {
                dualChoiceIxritraOrEsriNames.SetCurrentValue(0);
            }
            else
            {
                dualChoiceIxritraOrEsriNames.SetCurrentValue(1);
            }

            string strDatumTo = string.Empty;
        
            if (m_eDataSourceType.Equals(DataSourceType.SHP))
            {
                m_oIPJTo.IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strDatumTo);
                // The comparison uses the translated form of "WGS 84"; any other destination, say
                // X, is shown for SHP as "WGS 84 (an intermediate datum towards X)", matching the
                // SHP notice that transforms lead to WGS 84.
                if (!strDatumTo.Equals(TranslateForm._n("WGS 84")))
                {
                    strDatumTo = string.Format(@_("WGS 84 (an intermediate datum towards {0})"), strDatumTo);
                }
            }
            else
            {
                strDatumTo = strGetEsriGCSIdFromIPJ(m_oIPJTo);
            }
            
            m_editStringControl_DatumTo.SetValue(strDatumTo);

            // The reversed display rewrites only row 0 below, so it is kept only for a single
            // source.
            if (m_iSourceCount > 1)
            {
                m_bReverseSourceAndViewDatumsInDisplay = false;
            }

            // Replaces the rows built above with the destination text, and puts the source datum
            // into Datum To; the Datum From list then holds a single entry.
            if (m_bReverseSourceAndViewDatumsInDisplay)
            {
                m_listView_Sources.Items.Clear();
                m_listBox_DatumFrom.Items.Clear();
                
                string[] subItems = new string[] { m_arrstrDataSource[0], strDatumTo };
                ListViewItem item = new ListViewItem(subItems);
                m_listView_Sources.Items.Add(item);
                m_listBox_DatumFrom.Items.Add(strDatumTo);
                string name = string.Empty;
                m_arroIPJFrom[0].IGetName(IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref name);
                m_editStringControl_DatumTo.SetValue(name);
            }

            // Moving the selection from none to index 0 raises SelectedValueChanged, which fills
            // the combo box for the first datum and selects its transform.
            m_listBox_DatumFrom.SelectedIndex = 0;

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own: the result is exactly the base class result, passed through a
        /// local flag.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOK = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOK = false;
            }
            return bOK;
        }
        #endregion

        #region Baseclass File Requests

        /// <summary>
        /// Registers one source against the current map's "*Data" view. Nothing is added when the
        /// source or the view is geographic, when there is no current map, or when iCompareDatums
        /// does not return 0; the result is true on every path, so chained calls such as
        /// bRunWithOneSourceSHP go on to run.
        /// </summary>
        [CGXAttribute("")]
        public bool bAddSource (string strDataSource, CIPJ oIPJFrom)
        {
            if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJFrom.iSourceType())
            {
                if (CEMAP.iHaveCurrent() == 1)
                {
                    CEMAP oCurrentMap = CEMAP.Current();
                    // The map is locked for the view access and unlocked afterwards only if it is
                    // still locked; every object created here is disposed before return.
                    CMAP  oMAP = oCurrentMap.Lock();
                    
                    CMVIEW oMVIEW = CMVIEW.Create (oMAP, "*Data", VIEWMAPCREATE.VIEWMAPCREATE_MODE_WRITE);

                    CIPJ oIPJTo = CIPJ.Create();
                    oMVIEW.GetIPJ (oIPJTo);
                    
                    if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJTo.iSourceType())
                    {
                        if (oIPJFrom.iCompareDatums(oIPJTo) == 0)
                        {
                            // m_oIPJTo gets its own object, created on first use, because oIPJTo
                            // is disposed a few lines below.
                            if (null == (m_oIPJTo))
                                m_oIPJTo = CIPJ.Create();
                            oIPJTo.Copy(m_oIPJTo);
                            // Stores the caller's CIPJ reference in the next free slot;
                            // m_iSourceCount must be below MAX_SOURCES here.
                            m_arrstrDataSource[m_iSourceCount] = strDataSource;
                            m_arroIPJFrom[m_iSourceCount] = oIPJFrom;
                            m_iSourceCount++;
                        }
                    }
                    
                    oIPJTo.Dispose();
                    
                    oMVIEW.Dispose();
                    
                    if (oCurrentMap.iIsLocked() == 1)
                    {
                        oCurrentMap.UnLock();
                    }
                    
                    oMAP.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Same rules as bAddSource, but the destination comes from the given view, which stays
        /// owned by the caller and is not disposed here.
        /// </summary>
        [CGXAttribute("")]
        public bool bAddSourceEx (string strDataSource, CIPJ oIPJFrom, CMVIEW oMVIEW)
        {
            if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJFrom.iSourceType())
            {
                CIPJ oIPJTo = CIPJ.Create();
                oMVIEW.GetIPJ (oIPJTo);
                
                if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJTo.iSourceType())
                {
                    if (oIPJFrom.iCompareDatums(oIPJTo) == 0)
                    {
                        if (null == (m_oIPJTo))
                            m_oIPJTo = CIPJ.Create();
                        oIPJTo.Copy(m_oIPJTo);
                        m_arrstrDataSource[m_iSourceCount] = strDataSource;
                        m_arroIPJFrom[m_iSourceCount] = oIPJFrom;
                        m_iSourceCount++;
                    }
                }
                
                oIPJTo.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Builds the destination from a datum name alone, wrapped in double quotes as the first
        /// GXF field. Unlike the other add methods, the destination is not tested for being
        /// geographic.
        /// </summary>
        [CGXAttribute("")]
        public bool bAddSourceNoView (string strDataSource, CIPJ oIPJFrom, string strViewDatum)
        {
            if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJFrom.iSourceType())
            {
                CIPJ oIPJTo = CIPJ.Create();
                
                oIPJTo.iSetGXF(string.Format("\"{0}\"", strViewDatum), "", "", "", "");
                
                if (oIPJFrom.iCompareDatums(oIPJTo) == 0)
                {
                    if (null == (m_oIPJTo))
                        m_oIPJTo = CIPJ.Create();
                    oIPJTo.Copy(m_oIPJTo);
                    m_arrstrDataSource[m_iSourceCount] = strDataSource;
                    m_arroIPJFrom[m_iSourceCount] = oIPJFrom;
                    m_iSourceCount++;
                }
                
                oIPJTo.Dispose();
            }
            return true;
        }
        
        /// <summary>
        /// The destination is the coordinate system of the database's X channel; the source is
        /// skipped when either the X or the Y channel symbol is -1.
        /// </summary>
        [CGXAttribute("")]
        public bool bAddSourceDBEx (string strDataSource, CIPJ oIPJFrom, CDB oDB)
        {
            if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJFrom.iSourceType())
            {
                int iSymbX = oDB.GetXYZChanSymb(DB_SYMBOL_TYPE.DB_SYMBOL_X);
                int iSymbY = oDB.GetXYZChanSymb(DB_SYMBOL_TYPE.DB_SYMBOL_Y);
                
                if (iSymbX != -1 && iSymbY != -1)
                {
                    CIPJ oIPJTo = CIPJ.Create();
                    oDB.GetIPJ (iSymbX, oIPJTo);
                    
                    if (IPJ_SYSTEM_TYPE.IPJSYSTEM_GEOGRAPHIC != oIPJTo.iSourceType())
                    {
                        if (oIPJFrom.iCompareDatums(oIPJTo) == 0)
                        {
                            if (null == (m_oIPJTo))
                                m_oIPJTo = CIPJ.Create();
                            oIPJTo.Copy(m_oIPJTo);
                            m_arrstrDataSource[m_iSourceCount] = strDataSource;
                            m_arroIPJFrom[m_iSourceCount] = oIPJFrom;
                            m_iSourceCount++;
                        }
                    }
                    
                    oIPJTo.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// The source type is set before bRun because InitializeForm, Execute and every handler
        /// branch on it.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunSHP()
        {
            m_eDataSourceType = DataSourceType.SHP;
            return bRun();
        }

        /// <summary>
        /// Sets the destination type that selects the X/Y channel wording, then follows the normal
        /// SHP run.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunSHPDB()
        {
            m_eDataDestinationType = DataDestinationType.DB;
            return bRunSHP();
        }

        [CGXAttribute("")]
        public bool bRunLYR()
        {
            m_eDataSourceType = DataSourceType.LYR;
            return bRun();
        }

        /// <summary>
        /// These wrappers register one source and run in one call. Because the add methods return
        /// true, the run is attempted even when the source was not added, and bRun then returns
        /// false if no sources are registered.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunWithOneSourceSHP (string strDataSource, CIPJ oIPJFrom)
        {
            return bAddSource (strDataSource, oIPJFrom) && bRunSHP();
        }

        [CGXAttribute("")]
        public bool bRunWithOneSourceSHPEx (string strDataSource, CIPJ oIPJFrom, CMVIEW oMVIEW)
        {
            return bAddSourceEx (strDataSource, oIPJFrom, oMVIEW) && bRunSHP();
        }

        [CGXAttribute("")]
        public bool bRunWithOneSourceLYR (string strDataSource, CIPJ oIPJFrom)
        {
            return bAddSource (strDataSource, oIPJFrom) && bRunLYR();
        }

        [CGXAttribute("")]
        public bool bRunWithOneSourceLYREx (string strDataSource, CIPJ oIPJFrom, CMVIEW oMVIEW)
        {
            return bAddSourceEx (strDataSource, oIPJFrom, oMVIEW) && bRunLYR();
        }

        /// <summary>
        /// Batch form for callers holding names: each datum name from column 0 of oDatumFromLST
        /// becomes a new CIPJ and is added against oMVIEW with the matching source name. After a
        /// successful run, the transform name held in each CIPJ is appended to oLDTLST in input
        /// order.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunWithNamesLYREx(CLST oSourceLST, CLST oDatumFromLST, CLST oLDTLST, int iN, CMVIEW oMVIEW)
        {
            bool bOK = false;
            
            if (iN > 0 && iN <= MAX_SOURCES)
            {
                CIPJ[] arroIPJFrom = new CIPJ[iN];
                
                for (int i = 0; i < iN; i++)
                {
                    arroIPJFrom[i] = CIPJ.Create();
                    string strDatumFrom = string.Empty;
                    oDatumFromLST.GtItem (0, i, ref strDatumFrom);
                    arroIPJFrom[i].iSetGXF(string.Format("\"{0}\"", strDatumFrom), "", "", "", "");
                }

                for (int i = 0; i < iN; i++)
                {
                    string strSource = string.Empty;
                    oSourceLST.GtItem (0, i, ref strSource);
                    
                    // bAddSourceEx returns true on every path, so this loop does not stop early
                    // and offers all iN entries.
                    bOK = bAddSourceEx (strSource, arroIPJFrom[i], oMVIEW);
                    if (!bOK)
                    {
                        break;
                    }
                }
                
                if (bOK)
                {
                    bOK = bRunLYR();
                    if (bOK)
                    {
                        for (int i = 0; i < iN; i++)
                        {
                            string strLDT = string.Empty;
                            // One item per input, including inputs that were not added, whose CIPJ
                            // was never changed by Execute.
                            arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_LOCAL_DATUM_TRANS, ref strLDT);
                            oLDTLST.AddItem (strLDT, strLDT);
                        }
                    }
                }

                // The local CIPJs are disposed only after their transform names have been read
                // back.
                for (int i = 0; i < iN; i++)
                {
                    if (arroIPJFrom[i] != null)
                    {
                        arroIPJFrom[i].Dispose();
                    }
                }
            }
            
            return bOK;
        }

        /// <summary>
        /// Same flow as bRunWithNamesLYREx, with the SHP run.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunWithNamesSHPEx(CLST oSourceLST, CLST oDatumFromLST, CLST oLDTLST, int iN, CMVIEW oMVIEW)
        {
            bool bOK = false;
            
            if (iN > 0 && iN <= MAX_SOURCES)
            {
                CIPJ[] arroIPJFrom = new CIPJ[iN];
                
                for (int i = 0; i < iN; i++)
                {
                    arroIPJFrom[i] = CIPJ.Create();
                    string strDatumFrom = string.Empty;
                    oDatumFromLST.GtItem (0, i, ref strDatumFrom);
                    arroIPJFrom[i].iSetGXF(string.Format("\"{0}\"", strDatumFrom), "", "", "", "");
                }

                for (int i = 0; i < iN; i++)
                {
                    string strSource = string.Empty;
                    oSourceLST.GtItem (0, i, ref strSource);
                    
                    bOK = bAddSourceEx (strSource, arroIPJFrom[i], oMVIEW);
                    if (!bOK)
                    {
                        break;
                    }
                }
                
                if (bOK)
                {
                    bOK = bRunSHP();
                    if (bOK)
                    {
                        for (int i = 0; i < iN; i++)
                        {
                            string strLDT = string.Empty;
                            arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_LOCAL_DATUM_TRANS, ref strLDT);
                            oLDTLST.AddItem (strLDT, strLDT);
                        }
                    }
                }

                for (int i = 0; i < iN; i++)
                {
                    if (arroIPJFrom[i] != null)
                    {
                        arroIPJFrom[i].Dispose();
                    }
                }
            }
            
            return bOK;
        }

        /// <summary>
        /// Same flow again, but the destination is the database's X channel system and the run is
        /// bRunSHPDB.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunWithNamesSHPDBEx(CLST oSourceLST, CLST oDatumFromLST, CLST oLDTLST, int iN, CDB oDB)
        {
            bool bOK = false;
            
            if (iN > 0 && iN <= MAX_SOURCES)
            {
                CIPJ[] arroIPJFrom = new CIPJ[iN];
                
                for (int i = 0; i < iN; i++)
                {
                    arroIPJFrom[i] = CIPJ.Create();
                    string strDatumFrom = string.Empty;
                    oDatumFromLST.GtItem (0, i, ref strDatumFrom);
                    arroIPJFrom[i].iSetGXF(string.Format("\"{0}\"", strDatumFrom), "", "", "", "");
                }

                for (int i = 0; i < iN; i++)
                {
                    string strSource = string.Empty;
                    oSourceLST.GtItem (0, i, ref strSource);
                    
                    bOK = bAddSourceDBEx (strSource, arroIPJFrom[i], oDB);
                    if (!bOK)
                    {
                        break;
                    }
                }
                
                if (bOK)
                {
                    bOK = bRunSHPDB();
                    if (bOK)
                    {
                        for (int i = 0; i < iN; i++)
                        {
                            string strLDT = string.Empty;
                            arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_LOCAL_DATUM_TRANS, ref strLDT);
                            oLDTLST.AddItem (strLDT, strLDT);
                        }
                    }
                }

                for (int i = 0; i < iN; i++)
                {
                    if (arroIPJFrom[i] != null)
                    {
                        arroIPJFrom[i].Dispose();
                    }
                }
            }
            
            return bOK;
        }

        /// <summary>
        /// Batch entry for LYR from ESRI names. Names starting with "GCS" are mapped to Ixritra
        /// datums. Any name the datum table lacks shows a warning and returns false before the
        /// dialog opens.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunForMXD(CLST oSourceLST, CLST oDatumFromLST, string strDatumTo, CLST oLDTLST, int iN)
        {
            bool bOK = false;
            
            if (iN > 0 && iN <= MAX_SOURCES)
            {
                CIPJ[] arroIPJFrom = new CIPJ[iN];
                
                // The datum and alias tables are loaded here because the GCS-id mapping below
                // needs them before InitializeForm runs; they are disposed before bRunLYR, whose
                // InitializeForm loads its own copies.
                m_oDatumCSV = CLTB.Create("datum", 0, 1, "");
                m_iEsriGCSFieldInDatumCSV = m_oDatumCSV.iFindField("ESRI");
                m_iDatumFieldInDatumCSV = m_oDatumCSV.iFindField("Datum");
                m_oDatumAliasCSV = CLTB.Create("Datum_Alias", 0, 1, "");
                m_iAliasFieldInDatumAliasCSV = m_oDatumAliasCSV.iFindField("Alias"); 
                m_iDatumFieldInDatumAliasCSV = m_oDatumAliasCSV.iFindField("Datum");

                for (int i = 0; i < iN; i++)
                {
                    arroIPJFrom[i] = CIPJ.Create();
                    string strDatumFrom = string.Empty;
                    oDatumFromLST.GtItem (0, i, ref strDatumFrom);
                    // A name "GCS_A" is replaced by the Datum of the datum row whose ESRI column
                    // is "GCS_A", or else by the Datum of the alias row whose Alias is "GCS_A".
                    if (strDatumFrom.StartsWith("GCS"))
                    {
                        strDatumFrom = strGetIxritraDatumFromEsriGCSId(strDatumFrom);
                    }
                    if (-1 == m_oDatumCSV.iFindKey(strDatumFrom))
                    {
                        MessageBox.Show(string.Format(@_("Your data may not appear in the location you expect, because there are no available transformations that will convert from the custom geographic coordinate system \"{0}\" into the view's geographic coordinate system."), strDatumFrom),
                                      @_("Custom ESRI Geographic Coordinate System"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                        m_oDatumCSV.Dispose();
                        m_oDatumAliasCSV.Dispose();
                        // Only slots 0..i have been created so far, so the cleanup stops at i.
                        for (int j = 0; j <= i; j++)
                        {
                            if (arroIPJFrom[j] != null)
                            {
                                arroIPJFrom[j].Dispose();
                            }
                        }
                        return false;
                    }
                    arroIPJFrom[i].iSetGXF(string.Format("\"{0}\"", strDatumFrom), "", "", "", "");
                }
                
                for (int i = 0; i < iN; i++)
                {
                    // The destination is checked inside the loop: on the first pass a "GCS" id is
                    // mapped, and later passes see the mapped name. A destination missing from the
                    // datum table shows a warning and returns false without running the dialog.
                    if (strDatumTo.StartsWith("GCS"))
                    {
                        strDatumTo = strGetIxritraDatumFromEsriGCSId(strDatumTo);
                    }
                    if (-1 == m_oDatumCSV.iFindKey(strDatumTo))
                    {
                        MessageBox.Show(string.Format(@_("Your data may not appear in the location you expect, because there are no available transformations that will convert from the data's geographic coordinate system into the custom ESRI geographic coordinate system \"{0}\"."), strDatumTo),
                                      @_("Custom ESRI Geographic Coordinate System"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                        m_oDatumCSV.Dispose();
                        m_oDatumAliasCSV.Dispose();
                        for (int j = 0; j < iN; j++)
                        {
                            if (arroIPJFrom[j] != null)
                            {
                                arroIPJFrom[j].Dispose();
                            }
                        }
                        return false;
                    }

                    if (null == m_oIPJTo)
                        m_oIPJTo = CIPJ.Create();
                    // m_oIPJTo is rebuilt from the destination name on every pass, and a source is
                    // kept only when iCompareDatums returns 0.
                    m_oIPJTo.iSetGXF(string.Format("\"{0}\"", strDatumTo), "", "", "", "");         
                    string strSource = string.Empty;
                    oSourceLST.GtItem (0, i, ref strSource);
                    
                    if (arroIPJFrom[i].iCompareDatums(m_oIPJTo) == 0)
                    {
                        m_arrstrDataSource[m_iSourceCount] = strSource;
                        m_arroIPJFrom[m_iSourceCount] = arroIPJFrom[i];
                        m_iSourceCount++;
                    }                    
                }

                m_oDatumCSV.Dispose();
                m_oDatumAliasCSV.Dispose();
                
                // bRunLYR is called even when no source was kept, in which case it returns false
                // and nothing is appended to oLDTLST.
                bOK = bRunLYR();
                
                if (bOK)
                {
                    for (int i = 0; i < iN; i++)
                    {
                        string strLDT = string.Empty;
                        arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_LOCAL_DATUM_TRANS, ref strLDT);
                        oLDTLST.AddItem (strLDT, strLDT);
                    }
                }

                for (int i = 0; i < iN; i++)
                {
                    if (arroIPJFrom[i] != null)
                    {
                        arroIPJFrom[i].Dispose();
                    }
                }
            }
            
            return bOK;
        }

        /// <summary>
        /// The reverse flag is set before the run because InitializeForm reads it; it keeps its
        /// value for later runs of this object until set here again or cleared by InitializeForm
        /// for several sources.
        /// </summary>
        [CGXAttribute("")]
        public bool bRunWithOneSourceNoViewSHP(string strDataSource, CIPJ oIPJFrom, string strViewDatum, bool bReverseSourceAndViewDatumsInDisplay)
        {
            m_bReverseSourceAndViewDatumsInDisplay = bReverseSourceAndViewDatumsInDisplay;
            return bAddSourceNoView(strDataSource, oIPJFrom, strViewDatum) && bRunSHP();
        }

        /// <summary>
        /// Clears the ESRI transforms stored on the current view of the current map, then redraws.
        /// It does nothing without a current map or when the current view name is empty.
        /// </summary>
        [CGXAttribute("")]
        public void UpdateLDTs()
        {
            if (CEMAP.iHaveCurrent() == 1)
            {
                string strCurrentView = string.Empty;
                CEMAP oEMAP = CEMAP.Current();
                oEMAP.IGetCurrentView (ref strCurrentView);
                if (!string.IsNullOrEmpty(strCurrentView))
                {
                    CMAP oMAP = oEMAP.Lock();
                    CMVIEW oMVIEW = CMVIEW.Create(oMAP, strCurrentView, VIEWMAPCREATE.VIEWMAPCREATE_MODE_WRITE);
                    oMVIEW.ClearESRILDTs ();
                    oMVIEW.Dispose();
                    if (oEMAP.iIsLocked() == 1)
                    {
                        oEMAP.UnLock();
                    }
                    oEMAP.Redraw();
                    oMAP.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes into the DATUMREPROJECTION group that InitializeForm reads for LYR sources; the
        /// value is picked up only when strKey has the form "{from datum}_TO_{to datum}" and
        /// ArcCore knows strValue.
        /// </summary>
        [CGXAttribute("")]
        public void RememberLDTForMXD(string strKey, string strValue)
        {
            CSYS.SetString("DATUMREPROJECTION", strKey, strValue);
        }

        //
        //
        // UTILITIES FOR BCLASS RELATED
        //
        //

        private bool bRun()
        {
            // Runs the dialog for the registered sources. It returns true when the user pressed OK
            // or VIEWMODE is 1, and returns false without showing anything when no source is
            // registered.
            DialogResult eResult = DialogResult.OK;
            
            // VIEWMODE 1 makes the run apply transforms even on cancel: the entries held before
            // InitializeForm are saved so that a cancel restores them before Execute. The setting
            // is reset to 0 at the end of every run that had sources.
            int iCode = CSYS.iGetInt("DATUMREPROJECTION", "VIEWMODE");
            string[] strPreviousSelectedLDTs = new string[MAX_SOURCES];
            
            if (iCode == 1)
            {
                for (int i = 0; i < MAX_SOURCES; i++)
                {
                    strPreviousSelectedLDTs[i] = m_arrstrLDT[i];
                }
            }

            if( m_iSourceCount > 0)
            {
                int iProgState = CSYS.iProgState();
                
                try
                {
                    CSYS.Progress(0);

                    InitializeForm();
                    
                    // When not interactive, the form is not shown and eResult stays OK, so Execute
                    // runs with the transforms chosen while the form was filled.
                    if (0 != CSYS.iInteractive())
                    {
                        eResult = ShowDialog();
                    }
                    else
                    {
                        ini.RefreshControls();
                    }
                }
                catch (ApplicationException ex)
                {
                    // An ApplicationException with an empty message counts as a cancel; any other
                    // exception leads to CSYS.Abort with its message.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                    else
                        eResult = DialogResult.Cancel;
                }
                catch (Exception ex)
                {
                    CSYS.Abort(CreateGXFailureMessage(ex.Message));
                }
                finally
                {
                    // The progress state saved before the try block is restored however the block
                    // ends.
                    CSYS.Progress(iProgState);
                }

                if (eResult != DialogResult.OK)
                {
                    if (iCode == 1)
                    {
                        for (int i = 0; i < MAX_SOURCES; i++)
                        {
                            m_arrstrLDT[i] = strPreviousSelectedLDTs[i];
                        }
                    }
                }

                if (eResult == DialogResult.OK || iCode == 1)
                {
                    try
                    {
                        Execute();
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Length > 0)
                            CSYS.Abort(ex.Message);
                    }
                }
                
                // Clearing the count means a later run on the same object needs new adds; m_oIPJTo
                // and the array contents keep their values.
                m_iSourceCount = 0;
                
                CSYS.SetInt("DATUMREPROJECTION", "VIEWMODE", 0);
                
                return (eResult == DialogResult.OK || iCode == 1);
            }
            return false;
        }

        /// <summary>
        /// Applies each non-empty transform by setting the source's GXF again with its first four
        /// fields and a new fifth field. SHP writes the ldatum Datum_trf for the chosen name; LYR
        /// writes "*name,dX,dY,dZ,Rx,Ry,Rz,scale" with numbers from ArcCore.
        /// </summary>
        private void Execute()
        {
            for (int i = 0; i < m_iSourceCount; i++)
            {
                if (!(String.IsNullOrEmpty (m_arrstrLDT[i])))
                {
                    string strGeog = string.Empty;
                    string strEllip = string.Empty; 
                    string strDatum = string.Empty;
                    string strProj = string.Empty; 
                    string strUnits = string.Empty;

                    m_arroIPJFrom[i].IGetGXF (ref strGeog, ref strEllip, ref strDatum, ref strProj, ref strUnits);

                    if (m_eDataSourceType.Equals (DataSourceType.SHP))
                    {
                        string strDatumTransformationForLDT = string.Empty;
                        m_oLdatumCSV.IGetString(m_oLdatumCSV.iFindKey(m_arrstrLDT[i]), m_iDatumTrfFieldInLdatumCSV, ref strDatumTransformationForLDT);
                        m_arroIPJFrom[i].iSetGXF (strGeog, strEllip, strDatum, strProj, strDatumTransformationForLDT);
                    }
                    else
                    {
                        string strDx = string.Empty;
                        string strDy = string.Empty;
                        string strDz = string.Empty;
                        string strRx = string.Empty;
                        string strRy = string.Empty;
                        string strRz = string.Empty;
                        string strScale = string.Empty;
                        
                        GetESRIGeoTransformationParameters(m_arrstrLDT[i], ref strDx, ref strDy, ref strDz, ref strRx, ref strRy, ref strRz, ref strScale);
                        
                        // For name "A_To_B" the field is "*A_To_B," followed by the seven numbers
                        // formatted by GetESRIGeoTransformationParameters; without ArcCore all
                        // seven are the formatted zero.
                        m_arroIPJFrom[i].iSetGXF (strGeog, strEllip, strDatum, strProj, string.Format("*{0},{1},{2},{3},{4},{5},{6},{7}", m_arrstrLDT[i], strDx, strDy, strDz, strRx, strRy, strRz, strScale));
                    }
                }
            }
        }

        #endregion

        //
        //
        // UTILITIES FOR FORM RELATED
        //
        //

        #region Button action

        private void m_btnOK_Click (object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the form after this handler, and setting
            // DialogResult to None keeps it open. On success, the INI-bound controls are written
            // first, then the per-source choices through SetValuesToINI.
            try
            {
                if (!base.bValidateDialog ())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls ();
                SetValuesToINI ();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show (ex.Message);
                // On failure the message is shown, CSYS.iClearErrAP is called and the dialog stays
                // open.
                CSYS.iClearErrAP ();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Stores each source's transform under key "{from}_TO_{to}" in the group for its source
        /// type, which is where InitializeForm looks first on the next run. The values are in the
        /// naming of the source type, as held in m_arrstrLDT.
        /// </summary>
        private void SetValuesToINI ()
        {
            string strFrom = string.Empty;
            string strTo = string.Empty;
            
            m_oIPJTo.IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strTo);
            
            for (int i = 0; i < m_iSourceCount; i++)
            {
                m_arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strFrom);

                if (m_eDataSourceType.Equals (DataSourceType.SHP))
                {
                    CSYS.SetString("DATUMREPROJECTIONSHP", string.Format("{0}_TO_{1}", strFrom, strTo), m_arrstrLDT[i]);
                }
                else if (m_eDataSourceType.Equals(DataSourceType.LYR))
                {
                    CSYS.SetString("DATUMREPROJECTION", string.Format("{0}_TO_{1}", strFrom, strTo), m_arrstrLDT[i]);
                }
            }
        }

        #endregion

        #region control action handling

        /// <summary>
        /// Refills the combo box with the transforms for the selected datum, sorts them and renames
        /// them for the current display. It then selects the transform of the first source with
        /// that datum, or shows a notice when there are none.
        /// </summary>
        private void m_listBox_DatumFrom_SelectedValueChanged (object sender, EventArgs e)
        {
            // The list entry is a datum name for SHP and a GCS id for LYR; with the reversed
            // display, the source datum is read from Datum To instead.
            string strDatumFrom = Convert.ToString(m_listBox_DatumFrom.SelectedItem);
            if (m_bReverseSourceAndViewDatumsInDisplay)
                strDatumFrom = m_editStringControl_DatumTo.strGetValue();

            m_oLST.Clear();

            if (m_eDataSourceType.Equals (DataSourceType.SHP))
            {
                // For SHP, GetConLST collects the ldatum entries whose Datum column equals the
                // selected datum; for LYR, ArcCore lists the ids for the selected and destination
                // GCS ids.
                m_oLdatumCSV.GetConLST(m_iDatumFieldInLdatumCSV, strDatumFrom, 0, m_oLST);
            }
            else if (m_eDataSourceType.Equals (DataSourceType.LYR))
            {
                string[] LDTarray = strGetEsriLDTIdsFromEsriGCSIdPair(strDatumFrom, strGetEsriGCSIdFromIPJ(m_oIPJTo));                       
                    foreach(string ess in LDTarray)
                    {
                        m_oLST.AddItem (ess, ess);
                    }
            }

            SmartSortLST(m_oLST);
            // Init changes the combo contents, so the flag keeps the combo handler from storing a
            // transform before the selection is chosen below.
            m_bDropDownConversionInProgress = true;
            m_comboBoxControl_LocalDatumTransform.Init(m_oLST, 0);
            m_bDropDownConversionInProgress = false;

            // Renaming runs after Init so the entries follow the naming choice even when it
            // differs from the source type.
            ConvertDropDownBetweenIxritraAndESRINames ();

            if (m_eDataSourceType.Equals (DataSourceType.LYR))
            {    
                // The list box shows ESRI GCS ids for LYR, but the CIPJs report Ixritra datum
                // names, so the id is mapped before comparing.
                strDatumFrom = strGetIxritraDatumFromEsriGCSId (strDatumFrom);
            }

            // Only the first source with the selected datum decides the selection, since both
            // branches return; the other sources with that datum get the same choice through the
            // combo handler.
            for (int i = 0; i < m_iSourceCount; i++)
            {
                string strFrom = string.Empty;
                m_arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strFrom);
                if (strFrom.Equals (strDatumFrom))
                {
                    if (m_comboBoxControl_LocalDatumTransform.Items.Count > 0)
                    {
                        // The selection falls back in order to the stored name, then its
                        // equivalent in the other naming, then the first entry. The flag is clear
                        // here, so a selection change made by these assignments reaches the combo
                        // handler and updates m_arrstrLDT.
                        if (m_comboBoxControl_LocalDatumTransform.Items.Contains(m_arrstrLDT[i]))
                        {
                            m_comboBoxControl_LocalDatumTransform.SelectedItem = m_arrstrLDT[i];
                        }
                        else
                        {
                            string alternativeLDT = strIxritraOrESRINameEquivalent (m_arrstrLDT[i]);
                            if (!(string.IsNullOrEmpty(alternativeLDT)) && m_comboBoxControl_LocalDatumTransform.Items.Contains(alternativeLDT))
                            {
                                m_comboBoxControl_LocalDatumTransform.SelectedItem = alternativeLDT;
                            }
                            else
                            {
                                m_comboBoxControl_LocalDatumTransform.SelectedIndex = 0;
                            }
                        }

                        // The notice is hidden behind the other controls and its text cleared,
                        // rather than removed.
                        m_richTextBox_NoLDTsAvailable.SendToBack();
                        m_richTextBox_NoLDTsAvailable.Text = "";
                        return;
                    }
                    else
                    {
                        // With no transforms, the stored entries for this datum are left
                        // unchanged, the parameter labels show zeros and the notice is brought to
                        // the front.
                        m_comboBoxControl_LocalDatumTransform.SelectedItem = "";
                        infoLabel_TranslationValues.TextLeft = "0, 0, 0";
                        infoLabel_RotationValues.TextLeft = "0, 0, 0";
                        infoLabel_ScaleValue.TextLeft = "0";
                        m_richTextBox_NoLDTsAvailable.BringToFront();
                        // Reread because strDatumFrom was mapped to an Ixritra name above, and the
                        // notice must show the name as listed.
                        strDatumFrom = Convert.ToString(m_listBox_DatumFrom.SelectedItem);
                        if (m_bReverseSourceAndViewDatumsInDisplay)
                            strDatumFrom = m_editStringControl_DatumTo.strGetValue();
                        if (m_eDataSourceType.Equals(DataSourceType.LYR))
                        {
                            m_richTextBox_NoLDTsAvailable.Text = string.Format(@_("There is no local datum transform available from ESRI that will transform data from the {0} geographic coordinate system to the {1} geographic coordinate system (or vice-versa)."),
                                                                               strDatumFrom, strGetEsriGCSIdFromIPJ(m_oIPJTo));
                        }
                        else
                        {
                            m_richTextBox_NoLDTsAvailable.Text = string.Format(@_("There is no local datum transform available from Ixritra that will transform data from the {0} datum to the WGS 84 datum"),
                                                                               strDatumFrom);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the chosen transform for every source whose datum equals the selected one, then
        /// shows its translation, rotation and scale. It returns at once while
        /// m_bDropDownConversionInProgress is set.
        /// </summary>
        private void m_comboBoxControl_LocalDatumTransform_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_bDropDownConversionInProgress)
                return;
            
            string strLDT = Convert.ToString(m_comboBoxControl_LocalDatumTransform.SelectedItem);
            string strDatum = Convert.ToString(m_listBox_DatumFrom.SelectedItem);
            if (m_bReverseSourceAndViewDatumsInDisplay)
                strDatum = m_editStringControl_DatumTo.strGetValue();

            if (m_eDataSourceType.Equals(DataSourceType.LYR))
            {    
                // For LYR the list shows GCS ids, while the CIPJs report datum names, so the id is
                // mapped before the comparison below.
                strDatum = strGetIxritraDatumFromEsriGCSId(strDatum);
            }

            // Names containing "_to_" (any case) are ESRI names, and all others are Ixritra names.
            // The choice is converted to the convention of the source type, because Execute and
            // SetValuesToINI expect that form whichever naming is displayed.
            if ((m_eDataSourceType.Equals(DataSourceType.SHP) && strLDT.ToLower().Contains("_to_")) ||
                (m_eDataSourceType.Equals(DataSourceType.LYR) && !strLDT.ToLower().Contains("_to_")))
            {
                // When no equivalent exists, the empty result is what gets stored for those
                // sources.
                strLDT = strIxritraOrESRINameEquivalent(strLDT);
            }
            
            //
            // The below loop handles the following scenario (real life example):
            // 2 source .ISM files.  1 is ED50/UTM 32N.  1 is ED50.
            // Leave Datum To field as default
            // Change LDT drop down for ED50 file, which updates both source ITks to new LDT
            // Change LDT drop down for ED50/UTM 32N file, which (until this loop was added) did
            // not update ED50 file to the new LDT.  Since both start with ED50 as Datum From,
            // and since user hasn't touched Datum To, then both ITks should have same LDT.
            //

            for (int i = 0; i < m_iSourceCount; i++)
            {
                string strFrom = string.Empty;
                m_arroIPJFrom[i].IGetName (IPJNAME_GEOGNAMETYPE.IPJNAME_DATUM, ref strFrom);
                // Datum names are compared exactly, so every source listed under the selected
                // datum receives the same transform.
                if (strFrom.Equals(strDatum))
                {
                    m_arrstrLDT[i] = strLDT;
                }
            }
            
            string strTransform_Dx = string.Empty;
            string strTransform_Dy = string.Empty;
            string strTransform_Dz = string.Empty;
            string strTransform_Rx = string.Empty;
            string strTransform_Ry = string.Empty;
            string strTransform_Rz = string.Empty;
            string strTransform_Scale = string.Empty;

            if (m_eDataSourceType.Equals (DataSourceType.SHP))
            {
                string strTrf = string.Empty;

                // SHP parameters take two lookups: the ldatum row keyed by the transform name
                // gives a Datum_trf key, and that datumtrf row gives dX, dY, dZ, Rx, Ry, Rz and
                // scale as stored strings.
                m_oLdatumCSV.IGetString(m_oLdatumCSV.iFindKey(strLDT), m_iDatumTrfFieldInLdatumCSV, ref strTrf);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iDxFieldInDatumTrfCSV, ref strTransform_Dx);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iDyFieldInDatumTrfCSV, ref strTransform_Dy);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iDzFieldInDatumTrfCSV, ref strTransform_Dz);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iRxFieldInDatumTrfCSV, ref strTransform_Rx);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iRyFieldInDatumTrfCSV, ref strTransform_Ry);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iRzFieldInDatumTrfCSV, ref strTransform_Rz);
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(strTrf), m_iScaleFieldInDatumTrfCSV, ref strTransform_Scale);
            }
            else if (m_eDataSourceType.Equals (DataSourceType.LYR))
            {
                // After the conversion above, strLDT is in ESRI naming here, which is the form
                // ArcCore is asked about.
                GetESRIGeoTransformationParameters(strLDT, ref strTransform_Dx, ref strTransform_Dy, ref strTransform_Dz, ref strTransform_Rx, ref strTransform_Ry, ref strTransform_Rz, ref strTransform_Scale);
            }

            StartGrowFormDuringTranslation();

            infoLabel_TranslationValues.TextLeft = string.Format("{0}, {1}, {2}", strTransform_Dx, strTransform_Dy, strTransform_Dz);
            infoLabel_RotationValues.TextLeft = string.Format("{0}, {1}, {2}", strTransform_Rx, strTransform_Ry, strTransform_Rz);
            infoLabel_ScaleValue.TextLeft = strTransform_Scale;

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Only renames the combo entries; the flag set during renaming keeps m_arrstrLDT and the
        /// parameter labels unchanged.
        /// </summary>
        private void dualChoiceIxritraOrEsriNames_CheckedChanged(object sender, EventArgs e)
        {
            ConvertDropDownBetweenIxritraAndESRINames ();
        }

        private void m_linkLabel_pdf_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the fixed document address with the system's default handler through
            // Process.Start.
            Process.Start("http://webhelp.esri.com/arcgisdesktop/9.3/pdf/geographic_transformations.pdf");
        }
                
        #endregion

        #region utilities

        //
        // Method to determine the ESRI Geographic Coordinate System id associated with a CIPJ object
        //
        
        private string strGetEsriGCSIdFromIPJ (CIPJ oIPJ)
        {
            // Extracts the quoted GCS name from the CIPJ's ESRI string. For
            // 'GEOGCS["GCS_A",DATUM...' the first comma piece is taken; for
            // 'PROJCS["P",GEOGCS["GCS_A",...' the second is. Splitting 'GEOGCS["GCS_A"' on quotes
            // gives 'GEOGCS[', 'GCS_A' and '', and the last non-empty part, 'GCS_A', is returned.
            string strGCSId = string.Empty;
            
            oIPJ.IGetESRI (ref strGCSId);
        
            string[] strGCSParts = strGCSId.Split(new char[]{','});
            
            if (strGCSId.Trim().StartsWith ("GEOGCS"))
            {
                strGCSId = strGCSParts[0];
            }
            else
            {
                strGCSId = strGCSParts[1];
            }

            strGCSParts = strGCSId.Split(new char[]{'"'});
            
            for (int i = strGCSParts.Length - 1; i >= 0; i--)
            {
                strGCSId = strGCSParts[i];
                if (!String.IsNullOrEmpty(strGCSId))
                {
                    break;
                }
            }

            return strGCSId;
        }

        //
        // Method to determine the Ixritra Datum associated with an ESRI Geographic Coordinate System id
        //
        
        private string strGetIxritraDatumFromEsriGCSId (string strEsriGCSId)
        {
            // Looks first in the datum table's ESRI column, then in the alias table, and returns
            // empty when neither has the id. Both tables must already be loaded, by InitializeForm
            // or bRunForMXD.
            string strDatum = string.Empty;

            int index = m_oDatumCSV.iSearch(0, m_iEsriGCSFieldInDatumCSV, strEsriGCSId);
            if (-1 != index)
            {
                m_oDatumCSV.IGetString(index, m_iDatumFieldInDatumCSV, ref strDatum);
            }
            else
            {
                index = m_oDatumAliasCSV.iSearch(0, m_iAliasFieldInDatumAliasCSV, strEsriGCSId);
                if (-1 != index)
                {
                    m_oDatumAliasCSV.IGetString(index, m_iDatumFieldInDatumAliasCSV, ref strDatum);
                }
            }

            return strDatum;
        }

        //
        // Method to determin the ESRI Local Datum Transformation ids associated with a given GCS id pairing
        //
        
        private string[] strGetEsriLDTIdsFromEsriGCSIdPair (string strEsriGCSId1, string strEsriGCSId2)
        {
            // An ArcCore failure is reported to the user and becomes an empty array, so callers
            // see no transforms rather than an exception.
            if (null != ipArcCore)
            {
                try
                {
                    return ArcDatumTransform.GetLDTIdsFromArcGCSIdPair (ipArcCore, strEsriGCSId1, strEsriGCSId2);
                }
                catch (Exception e)
                {
                    ExceptionMethods.DisplayMessageException(Handle, @_("Unable to determine ArcGIS LYR datum transforms"), @_("LYR Import"), e);
                }
            }
            return new string[0];
        }

        //
        // Method to determine the geotransformation parameters associated with a given ESRI Local Datum Transform id
        //
                                                                    
        private void GetESRIGeoTransformationParameters(string strLDT,
                                                        ref string strDx, ref string strDy, ref string strDz,
                                                        ref string strRx, ref string strRy, ref string strRz, ref string strScale)
        {
            // The parameters start at 0.0, so when ArcCore is missing or throws, all seven outputs
            // are the formatted zero. Each is formatted by CSTR.IFormatR with the arguments 14 and
            // 8.
            double Dx = 0.0;
            double Dy = 0.0;
            double Dz = 0.0;
            double Rx = 0.0;
            double Ry = 0.0;
            double Rz = 0.0;
            double Scale = 0.0;

            if (null != ipArcCore)
            {
                try
                {
                    ArcDatumTransform.GetGeoTransformationParameters (ipArcCore, strLDT, ref Dx, ref Dy, ref Dz, ref Rx, ref Ry, ref Rz, ref Scale);
                }
                catch (Exception e)
                {
                    ExceptionMethods.DisplayMessageException(Handle, @_("Unable to compute ArcGIS LYR GeoTransformation parameters"), @_("LYR Import"), e);
                }
            }

            CSTR.IFormatR(Dx, ref strDx, 14, 8);
            CSTR.IFormatR(Dy, ref strDy, 14, 8);
            CSTR.IFormatR(Dz, ref strDz, 14, 8);
            CSTR.IFormatR(Rx, ref strRx, 14, 8);
            CSTR.IFormatR(Ry, ref strRy, 14, 8);
            CSTR.IFormatR(Rz, ref strRz, 14, 8);
            CSTR.IFormatR(Scale, ref strScale, 14, 8);
        }

        //
        // Method to sync the Local Datum Transform display fields between Ixritra and ESRI naming convention
        //
                
        private void ConvertDropDownBetweenIxritraAndESRINames ()
        {
            // Rebuilds the combo contents in the naming chosen by dualChoiceIxritraOrEsriNames.
            // Each item whose naming differs from that choice is replaced by its equivalent when
            // one exists, the selection follows its renamed entry, and the list is sorted again
            // before Init. The flag stays set throughout, so m_arrstrLDT is not changed.
            m_bDropDownConversionInProgress = true;
            
            if (m_comboBoxControl_LocalDatumTransform.Items.Count > 0)
            {
                string currentItemInComboBox = Convert.ToString(m_comboBoxControl_LocalDatumTransform.SelectedItem);
             
                // The items are copied to a separate list because the combo is cleared and
                // refilled from it below; that list is disposed after Init.
                CLST oLST = CLST.Create(4096);
                for (int i = 0; i < m_comboBoxControl_LocalDatumTransform.Items.Count; i++)
                {
                    oLST.AddItem(Convert.ToString(m_comboBoxControl_LocalDatumTransform.Items[i]),
                                 Convert.ToString(m_comboBoxControl_LocalDatumTransform.Items[i]));
                }                 

                for (int i =0; i < oLST.iSize(); i++)
                {
                    string transformationName = string.Empty;
                    string newTransformationName = string.Empty;
                    
                    oLST.GtItem(0, i, ref transformationName);
                
                    // Value 0 shows Ixritra names and 1 shows ESRI names. InitializeForm sets 0
                    // for SHP and 1 for LYR.
                    if (dualChoiceIxritraOrEsriNames.CurrentValue() == 0)
                    {
                        // from ESRI to Ixritra naming convention
                        
                        if (transformationName.ToLower().Contains("_to_"))
                        {
                            string esriTransf = string.Empty;
                            // ESRI to Ixritra: the esridatumtrf row gives a Code, the datumtrf row
                            // with that Code gives the Area_of_use name.
                            int index = m_oESRIDatumTrfCSV.iFindKey(transformationName);
                            if (index != -1)
                            {
                                m_oESRIDatumTrfCSV.IGetString(index, m_iCodeFieldInESRIDatumTrfCSV, ref esriTransf);
                                index = m_oDatumTrfCSV.iSearch(0, m_iCodeFieldInDatumTrfCSV, esriTransf);
                                if (-1 != index)
                                {
                                    m_oDatumTrfCSV.IGetString(index, m_iAreaOfUseFieldInDatumTrfCSV, ref newTransformationName);
                                }
                            }
                        }
                    }
                    else
                    {
                        // from Ixritra to ESRI naming convention

                        if (!transformationName.ToLower().Contains("_to_"))
                        {
                            string ixritraDatumTrfIdForTransf = string.Empty;
                            // Ixritra to ESRI: the ldatum row gives a Datum_trf, its datumtrf row
                            // gives a Code, and the esridatumtrf row with that Code gives the ESRI
                            // name.
                            m_oLdatumCSV.IGetString(m_oLdatumCSV.iFindKey(transformationName), m_iDatumTrfFieldInLdatumCSV, ref ixritraDatumTrfIdForTransf);
                            string ixritraDatumTrfCodeForTransf = string.Empty;
                            m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(ixritraDatumTrfIdForTransf), m_iCodeFieldInDatumTrfCSV, ref ixritraDatumTrfCodeForTransf);
                            if (!string.IsNullOrEmpty(ixritraDatumTrfCodeForTransf))
                            {
                                int index = m_oESRIDatumTrfCSV.iSearch(0, m_iCodeFieldInESRIDatumTrfCSV, ixritraDatumTrfCodeForTransf);
                                if (-1 != index)
                                {
                                    m_oESRIDatumTrfCSV.IGetString (index, m_iDatumTrfFieldInESRIDatumTrfCSV, ref newTransformationName);
                                }
                            }
                        }
                    }

                    // An item with no equivalent keeps its original name, so the list can mix both
                    // namings.
                    if (!String.IsNullOrEmpty(newTransformationName))
                    {
                        oLST.SetItem (0, i, newTransformationName);
                        if (transformationName.Equals(currentItemInComboBox))
                        {
                            currentItemInComboBox = newTransformationName;
                        }
                    }
                }

                SmartSortLST (oLST);

                m_comboBoxControl_LocalDatumTransform.Items.Clear();
                m_comboBoxControl_LocalDatumTransform.Init (oLST, 0);
                oLST.Dispose();

                // Restores the selection under its possibly new name while the flag still
                // suppresses the combo handler.
                m_comboBoxControl_LocalDatumTransform.SetValue (currentItemInComboBox);
            }
            
            m_bDropDownConversionInProgress = false;
        }

        //
        // Method to determine the other naming convention string parallel for a given Ixritra or ESRI naming convention string
        //
        
        private string strIxritraOrESRINameEquivalent (string strLDT)
        {
            // One-way lookup on the same paths as ConvertDropDownBetweenIxritraAndESRINames. It
            // returns an empty string when no equivalent exists.
            string strEquivalentName = string.Empty;

            // The direction is chosen by the "_to_" test used elsewhere: ESRI names map to the
            // datumtrf Area_of_use with the same Code, and other names map to the ESRI name for
            // the Code of their Datum_trf.
            if (strLDT.ToLower().Contains("_to_"))
            {
                string esriTransf = string.Empty;
                m_oESRIDatumTrfCSV.IGetString(m_oESRIDatumTrfCSV.iFindKey(strLDT), m_iCodeFieldInESRIDatumTrfCSV, ref esriTransf);
                int index = m_oDatumTrfCSV.iSearch(0, m_iCodeFieldInDatumTrfCSV, esriTransf);
                if (-1 != index)
                {
                    m_oDatumTrfCSV.IGetString (index, m_iAreaOfUseFieldInDatumTrfCSV, ref strEquivalentName);
                }
            }
            else
            {
                string ixritraDatumTrfIdForTransf = string.Empty;
                m_oLdatumCSV.IGetString(m_oLdatumCSV.iFindKey(strLDT), m_iDatumTrfFieldInLdatumCSV, ref ixritraDatumTrfIdForTransf);
                string ixritraDatumTrfCodeForTransf = string.Empty;
                m_oDatumTrfCSV.IGetString(m_oDatumTrfCSV.iFindKey(ixritraDatumTrfIdForTransf), m_iCodeFieldInDatumTrfCSV, ref ixritraDatumTrfCodeForTransf);
                if (!String.IsNullOrEmpty(ixritraDatumTrfCodeForTransf))
                {
                    int index = m_oESRIDatumTrfCSV.iSearch(0, m_iCodeFieldInESRIDatumTrfCSV, ixritraDatumTrfCodeForTransf);
                    if (-1 != index)
                    {
                        m_oESRIDatumTrfCSV.IGetString (index, m_iDatumTrfFieldInESRIDatumTrfCSV, ref strEquivalentName);
                    }
                }
            }
            
            return strEquivalentName;
        }

        //
        // Method which sorts an LST alphabetically, moving ( ) unit descriptions in non-ESRI names
        // to the end of the sort key
        //

        private void SmartSortLST (CLST oLST)
        {
            // Column 1 temporarily holds a sort key. For Ixritra names, a "( )" group that is not
            // at the end moves to the end: "ED50 (m) Europe" becomes "ED50Europe(m)". Without such
            // a group, the whitespace after the first "]" is dropped: "X [a] b" becomes "X [a]b".
            // ESRI names sort as they are.
            for (int i = 0; i < oLST.iSize(); i++)
            {
                string name = string.Empty;
                oLST.GtItem(0, i, ref name);
                string nameForSort = name;

                if (!nameForSort.ToLower().Contains("_to_"))
                {
                    // length is the index of the first ')'. The group moves only when that ')' is
                    // not the last character and a '(' comes before it, so "ED50 (m)" keeps its
                    // own name as the key.
                    int length = nameForSort.IndexOf(')');
                    if (length > -1 && length < nameForSort.Length - 1)
                    {
                        int begin = nameForSort.IndexOf('(');
                        if (begin > -1 && begin < length)
                        {
                            string firstPart = nameForSort.Substring(0, begin).Trim();
                            string middlePart = nameForSort.Substring(begin, (length - begin) + 1).Trim();
                            string endPart = nameForSort.Substring(length + 1).Trim();
                            nameForSort = firstPart + endPart + middlePart;
                        }
                    }
                    else
                    {
                        length = nameForSort.IndexOf(']');
                        if (length > -1 && length < nameForSort.Length - 1)
                        {
                            string firstPart = nameForSort.Substring(0, length + 1).Trim();
                            string endPart = nameForSort.Substring(length + 1).Trim();
                            nameForSort = firstPart + endPart;
                        }
                    }
                }

                oLST.SetItem (1, i, nameForSort);
            }

            // Entries are sorted by their keys in column 1; column 1 is then reset to the display
            // name, so the list given to the combo holds the name in both columns.
            oLST.Sort (1, 0);

            for (int i = 0; i < oLST.iSize(); i++)
            {
                string name = string.Empty;
                oLST.GtItem(0, i, ref name);
                oLST.SetItem (1, i, name);
            }
        }

        //
        // Method to insert line breaks into the LinkLabel text, since LinkLabel doesn't support breaks if using AutoSize
        //
        
        private void SetTextForLinkLabel(string text)
        {
            // Builds the text one character at a time: once the index reaches a positive multiple
            // of 50, the next whitespace character becomes a line break. For a 70-character text
            // with a space at index 53 and none at 50 to 52, that space becomes the break and the
            // rest follows on a second line.
            m_linkLabel_pdf.Text = string.Empty;
            bool addLineBreak = false;
            
            for (int i = 0; i < text.Length; i++)
            {
                if (!addLineBreak)
                {
                    addLineBreak = i > 0 && ((i % 50) == 0);
                }
                if(string.IsNullOrEmpty(text[i].ToString().Trim())) 
                {
                    if(addLineBreak)
                    {
                        m_linkLabel_pdf.Text += Environment.NewLine;
                        addLineBreak = false;
                    }
                    else
                    {
                        m_linkLabel_pdf.Text += text[i];
                    }
                }
                else
                {
                    m_linkLabel_pdf.Text += text[i];
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The ini component maps LOCALDATUMTRANSFORM to the combo box and DATUMTO to the Datum To
        /// field under group DATUMREPROJECTIONSHP, whatever the source type. The combo, Datum From
        /// list and naming choice handlers are wired here. OK and Cancel carry their DialogResult
        /// values and are the form's AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatumReprojection));
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            this.m_comboBoxControl_LocalDatumTransform = new ComboBoxControl();
            this.m_editStringControl_DatumTo = new EditStringControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.m_labelControl_LocalDatumTransform = new LabelControl();
            this.m_listBox_DatumFrom = new ListBox();
            this.m_labelControl_DatumTo = new LabelControl();
            this.m_labelControl_DatumFrom = new LabelControl();
            this.m_labelControl_Info2 = new LabelControl();
            this.m_richTextBox_Info1 = new RichTextBox();
            this.m_labelControl_TranslationLabel = new LabelControl();
            this.infoLabel_TranslationValues = new InfoLabel();
            this.m_labelControl_RotationLabel = new LabelControl();
            this.infoLabel_RotationValues = new InfoLabel();
            this.m_labelControl_ScaleLabel = new LabelControl();
            this.infoLabel_ScaleValue = new InfoLabel();
            this.m_listView_Sources = new ListView();
            this.m_columnHeader_DataSource = new ColumnHeader();
            this.m_columnHeader_Datum = new ColumnHeader();
            this.m_linkLabel_pdf = new LinkLabel();
            this.m_richTextBox_NoLDTsAvailable = new RichTextBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.dualChoiceIxritraOrEsriNames = new DualChoiceRadioControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxControl_LocalDatumTransform
            // 
            resources.ApplyResources(this.m_comboBoxControl_LocalDatumTransform, "m_comboBoxControl_LocalDatumTransform");
            this.m_comboBoxControl_LocalDatumTransform.DataSource = null;
            this.m_comboBoxControl_LocalDatumTransform.DefaultValue = "";
            this.m_comboBoxControl_LocalDatumTransform.ErrorProviderBuddy = null;
            this.m_comboBoxControl_LocalDatumTransform.Force = true;
            this.m_comboBoxControl_LocalDatumTransform.Name = "m_comboBoxControl_LocalDatumTransform";
            this.m_comboBoxControl_LocalDatumTransform.NameOrAlias = ListItemEnum.Name;
            this.m_comboBoxControl_LocalDatumTransform.SelectedValueChanged += new EventHandler(this.m_comboBoxControl_LocalDatumTransform_SelectedValueChanged);
            // 
            // m_editStringControl_DatumTo
            // 
            resources.ApplyResources(this.m_editStringControl_DatumTo, "m_editStringControl_DatumTo");
            this.m_editStringControl_DatumTo.DefaultValue = "";
            this.m_editStringControl_DatumTo.ErrorProviderBuddy = null;
            this.m_editStringControl_DatumTo.Name = "m_editStringControl_DatumTo";
            this.m_editStringControl_DatumTo.ReadOnly = true;
            this.m_editStringControl_DatumTo.Required = false;
            this.m_editStringControl_DatumTo.TabStop = false;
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
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.BuddyControl = null;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.MaximumSize = new Size(1000, 23);
            this.m_btnOK.MinimumSize = new Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.BuddyControl = null;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.MaximumSize = new Size(1000, 23);
            this.m_btnCancel.MinimumSize = new Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelControl_LocalDatumTransform
            // 
            this.m_labelControl_LocalDatumTransform.BuddyControl = this.m_comboBoxControl_LocalDatumTransform;
            resources.ApplyResources(this.m_labelControl_LocalDatumTransform, "m_labelControl_LocalDatumTransform");
            this.m_labelControl_LocalDatumTransform.Name = "m_labelControl_LocalDatumTransform";
            // 
            // m_listBox_DatumFrom
            // 
            resources.ApplyResources(this.m_listBox_DatumFrom, "m_listBox_DatumFrom");
            this.m_listBox_DatumFrom.FormattingEnabled = true;
            this.m_listBox_DatumFrom.Name = "m_listBox_DatumFrom";
            this.m_listBox_DatumFrom.SelectedValueChanged += new EventHandler(this.m_listBox_DatumFrom_SelectedValueChanged);
            // 
            // m_labelControl_DatumTo
            // 
            this.m_labelControl_DatumTo.BuddyControl = this.m_editStringControl_DatumTo;
            resources.ApplyResources(this.m_labelControl_DatumTo, "m_labelControl_DatumTo");
            this.m_labelControl_DatumTo.Name = "m_labelControl_DatumTo";
            // 
            // m_labelControl_DatumFrom
            // 
            this.m_labelControl_DatumFrom.BuddyControl = null;
            resources.ApplyResources(this.m_labelControl_DatumFrom, "m_labelControl_DatumFrom");
            this.m_labelControl_DatumFrom.Name = "m_labelControl_DatumFrom";
            // 
            // m_labelControl_Info2
            // 
            this.m_labelControl_Info2.BuddyControl = null;
            resources.ApplyResources(this.m_labelControl_Info2, "m_labelControl_Info2");
            this.m_labelControl_Info2.Name = "m_labelControl_Info2";
            // 
            // m_richTextBox_Info1
            // 
            resources.ApplyResources(this.m_richTextBox_Info1, "m_richTextBox_Info1");
            this.m_richTextBox_Info1.BorderStyle = BorderStyle.None;
            this.m_richTextBox_Info1.Name = "m_richTextBox_Info1";
            this.m_richTextBox_Info1.ReadOnly = true;
            this.m_richTextBox_Info1.TabStop = false;
            // 
            // m_labelControl_TranslationLabel
            // 
            this.m_labelControl_TranslationLabel.BuddyControl = this.infoLabel_TranslationValues;
            resources.ApplyResources(this.m_labelControl_TranslationLabel, "m_labelControl_TranslationLabel");
            this.m_labelControl_TranslationLabel.Name = "m_labelControl_TranslationLabel";
            // 
            // infoLabel_TranslationValues
            // 
            resources.ApplyResources(this.infoLabel_TranslationValues, "infoLabel_TranslationValues");
            this.infoLabel_TranslationValues.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
            this.infoLabel_TranslationValues.Name = "infoLabel_TranslationValues";
            // 
            // m_labelControl_RotationLabel
            // 
            this.m_labelControl_RotationLabel.BuddyControl = this.infoLabel_RotationValues;
            resources.ApplyResources(this.m_labelControl_RotationLabel, "m_labelControl_RotationLabel");
            this.m_labelControl_RotationLabel.Name = "m_labelControl_RotationLabel";
            // 
            // infoLabel_RotationValues
            // 
            resources.ApplyResources(this.infoLabel_RotationValues, "infoLabel_RotationValues");
            this.infoLabel_RotationValues.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
            this.infoLabel_RotationValues.Name = "infoLabel_RotationValues";
            // 
            // m_labelControl_ScaleLabel
            // 
            this.m_labelControl_ScaleLabel.BuddyControl = this.infoLabel_ScaleValue;
            resources.ApplyResources(this.m_labelControl_ScaleLabel, "m_labelControl_ScaleLabel");
            this.m_labelControl_ScaleLabel.Name = "m_labelControl_ScaleLabel";
            // 
            // infoLabel_ScaleValue
            // 
            resources.ApplyResources(this.infoLabel_ScaleValue, "infoLabel_ScaleValue");
            this.infoLabel_ScaleValue.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowParent;
            this.infoLabel_ScaleValue.Name = "infoLabel_ScaleValue";
            // 
            // m_listView_Sources
            // 
            resources.ApplyResources(this.m_listView_Sources, "m_listView_Sources");
            this.m_listView_Sources.BackColor = SystemColors.Control;
            this.m_listView_Sources.Columns.AddRange(new ColumnHeader[] {
            this.m_columnHeader_DataSource,
            this.m_columnHeader_Datum});
            this.m_listView_Sources.Name = "m_listView_Sources";
            this.m_listView_Sources.TabStop = false;
            this.m_listView_Sources.UseCompatibleStateImageBehavior = false;
            this.m_listView_Sources.View = View.Details;
            // 
            // m_columnHeader_DataSource
            // 
            resources.ApplyResources(this.m_columnHeader_DataSource, "m_columnHeader_DataSource");
            // 
            // m_columnHeader_Datum
            // 
            resources.ApplyResources(this.m_columnHeader_Datum, "m_columnHeader_Datum");
            // 
            // m_linkLabel_pdf
            // 
            resources.ApplyResources(this.m_linkLabel_pdf, "m_linkLabel_pdf");
            this.m_linkLabel_pdf.Name = "m_linkLabel_pdf";
            this.m_linkLabel_pdf.TabStop = true;
            this.m_linkLabel_pdf.LinkClicked += new LinkLabelLinkClickedEventHandler(this.m_linkLabel_pdf_LinkClicked);
            // 
            // m_richTextBox_NoLDTsAvailable
            // 
            this.m_richTextBox_NoLDTsAvailable.BackColor = SystemColors.Control;
            this.m_richTextBox_NoLDTsAvailable.BorderStyle = BorderStyle.None;
            this.m_richTextBox_NoLDTsAvailable.ForeColor = Color.Red;
            resources.ApplyResources(this.m_richTextBox_NoLDTsAvailable, "m_richTextBox_NoLDTsAvailable");
            this.m_richTextBox_NoLDTsAvailable.Name = "m_richTextBox_NoLDTsAvailable";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DATUMREPROJECTIONSHP";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = this.m_comboBoxControl_LocalDatumTransform;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LOCALDATUMTRANSFORM";
            stringParameter2.BuddyControl = this.m_editStringControl_DatumTo;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DATUMTO";
            this.ini.StringParameters = new StringParameter[] {
            stringParameter1,
            stringParameter2};
            // 
            // dualChoiceIxritraOrEsriNames
            // 
            resources.ApplyResources(this.dualChoiceIxritraOrEsriNames, "dualChoiceIxritraOrEsriNames");
            this.dualChoiceIxritraOrEsriNames.ErrorProviderBuddy = null;
            this.dualChoiceIxritraOrEsriNames.MaximumSize = new Size(0, 0);
            this.dualChoiceIxritraOrEsriNames.MinimumSize = new Size(0, 0);
            this.dualChoiceIxritraOrEsriNames.Name = "dualChoiceIxritraOrEsriNames";
            this.dualChoiceIxritraOrEsriNames.RealMaximumSize = new Size(0, 0);
            this.dualChoiceIxritraOrEsriNames.RealMinimumSize = new Size(0, 0);
            this.dualChoiceIxritraOrEsriNames.CheckedChanged += new EventHandler(this.dualChoiceIxritraOrEsriNames_CheckedChanged);
            // 
            // DatumReprojection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.dualChoiceIxritraOrEsriNames);
            this.Controls.Add(this.infoLabel_ScaleValue);
            this.Controls.Add(this.infoLabel_RotationValues);
            this.Controls.Add(this.infoLabel_TranslationValues);
            this.Controls.Add(this.m_listView_Sources);
            this.Controls.Add(this.m_labelControl_ScaleLabel);
            this.Controls.Add(this.m_labelControl_RotationLabel);
            this.Controls.Add(this.m_linkLabel_pdf);
            this.Controls.Add(this.m_labelControl_TranslationLabel);
            this.Controls.Add(this.m_richTextBox_Info1);
            this.Controls.Add(this.m_labelControl_Info2);
            this.Controls.Add(this.m_labelControl_DatumFrom);
            this.Controls.Add(this.m_labelControl_DatumTo);
            this.Controls.Add(this.m_editStringControl_DatumTo);
            this.Controls.Add(this.m_listBox_DatumFrom);
            this.Controls.Add(this.m_labelControl_LocalDatumTransform);
            this.Controls.Add(this.m_comboBoxControl_LocalDatumTransform);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.m_richTextBox_NoLDTsAvailable);
            this.HelpTopicID = "selrivan.Ixritra_GX_DatumReprojection_DatumReprojection";
            this.Name = "DatumReprojection";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
