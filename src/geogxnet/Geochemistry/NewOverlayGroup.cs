/*
 * Lets the user pick a map view that records X and Y component fields and name a group, then
 * creates that group in the view with a rectangle over the view's extent. Run calls
 * InitializeForm, which locks the current map into m_hMAP and fills the view list, then either
 * shows the dialog or, when not interactive, loads the values through ini.RefreshControls. On OK,
 * Execute validates again, draws the group, unlocks the map and clears m_hMAP so Dispose does not
 * unlock it a second time. bValidateDialog and CreateNewOverlayGroup share m_iOpen, which the
 * existing-group prompt may change before the group is started.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Geochemistry
{
    [Translation("geochemistry", "GX")]
    public partial class NewOverlayGroup : BaseForm
    {
        /// <summary>
        /// Passed to StartGroup as its second argument; it stays 1 unless the existing-group prompt
        /// in bValidateDialog returns 0.
        /// </summary>
        protected int m_iOpen = 1;
        /// <summary>
        /// While true, bValidateDialog looks the group up and may prompt; Execute clears it so its
        /// own validation skips the lookup.
        /// </summary>
        protected bool validateGroupExistence = true;

        #region Constructors

        public NewOverlayGroup()
        {
            InitializeComponent();
        }

        public NewOverlayGroup(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        #endregion

        //////////////////////////////////////////////////////////////////////////////////

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            //////////////////////////////////////////////////////////////////////////////
            // Base call - do not remove
            //////////////////////////////////////////////////////////////////////////////      
      
            base.InitializeForm();

            string view = String.Empty;
            string szXStage, szYStage, szZStage;
            string szXField, szYField, szZField;
            CMVIEW m_hMVIEW = null;

            try
            {
                m_hEMAP = CEMAP.Current();

                // Get active view (if interactive):
                if (CSYS.iInteractive() == 1)
                {
                    // When not interactive, view stays empty and no view is preselected below.
                    m_hEMAP.IGetCurrentView(ref view);
                }

                // The lock is held until Execute unlocks it, or until Dispose if the run ends
                // first; every later view lookup goes through m_hMAP.
                m_hMAP = m_hEMAP.Lock();  // lock map 

                string szViewName = String.Empty;
                CLST pLST = CLST.Create(128);
                m_hMAP.ViewList(pLST);
                for (int iItem = 0; iItem < pLST.iSize(); iItem++)
                {
                    // Each view is opened only to read its registry and is disposed at once;
                    // nulling m_hMVIEW keeps the finally block from disposing it twice.
                    pLST.GtItem(0, iItem, ref szViewName);
                    m_hMVIEW = CMVIEW.Create(m_hMAP, szViewName, 0);
                    int iNC = this.GetOxidesAndStagesFromTheMapView(m_hMVIEW, out szXStage, out szYStage, out szZStage, out szXField, out szYField, out szZField);
                    m_hMVIEW.Dispose();
                    m_hMVIEW = null;

                    // iNC is 3 only when the X or Y field is still empty after the oxide fallback,
                    // so views with two components (1) or three (2) are listed.
                    if (iNC != 3)
                    // It's a scatter/triplot map view.
                    {
                        cmbView.Items.Add(szViewName);
                    }
                }
                if (cmbView.Items.Count == 0)
                {
                    CSYS.Abort( _("The current map does not appear to contain any Scatter or TriPlot views."));
                }

                // The else belongs to the inner if: a current view missing from the list selects
                // the first item, while an empty current view leaves the selection as it is.
                if (view.Length > 0)
                    if (cmbView.Items.Contains(view))
                        cmbView.SetName(view);
                    else cmbView.SelectedIndex = 0;
            }
            finally
            {
                // Non-null only if an exception escaped between Create and Dispose inside the
                // loop.
                if (m_hMVIEW != null) m_hMVIEW.Dispose();

            }
            EndGrowFormDuringTranslation();
      }

      /// <summary>
      /// Returns 2 when X, Y and Z field names are all set, 1 when only X and Y are, and 3
      /// otherwise; the stage names are read but do not affect the result.
      /// </summary>
      private int GetOxidesAndStagesFromTheMapView(CMVIEW hMVIEW, out string szXStage, out string szYStage, out string szZStage, out string szXField, out string szYField, out string szZField)
      {
            CREG pREG = hMVIEW.GetREG();
            
            szXStage = "";
            szYStage = "";
            szZStage = "";
            szXField = "";
            szYField = "";
            szZField = "";

            pREG.Get("Components.XStage", ref szXStage);
            pREG.Get("Components.YStage", ref szYStage);
            pREG.Get("Components.ZStage", ref szZStage);

            pREG.Get("Components.XField", ref szXField);
            pREG.Get("Components.YField", ref szYField);
            pREG.Get("Components.ZField", ref szZField);

            // The fallback re-reads all three names from the Oxide keys, replacing a Z field read
            // above; for example XField "A" with an empty YField triggers it.
            if (szXField.Length == 0 || szYField.Length == 0)
            {
                pREG.Get("Components.XOxide", ref szXField);
                pREG.Get("Components.YOxide", ref szYField);
                pREG.Get("Components.ZOxide", ref szZField);
            }

            pREG.Dispose();

            if (szXField.Length > 0 && szYField.Length > 0 && szZField.Length > 0)
                return 2;

            if (szXField.Length > 0 && szYField.Length > 0)
                return 1;

            return 3;
        }

      #region Public Methods

        /// <summary>
        /// Adds the existing-group check to the base validation, and only when the base validation
        /// passed.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRetVal = true;
            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
            {
                bRetVal = false;
            }

            if (bRetVal)
            {
               CMVIEW m_hMVIEW = null;
               
               try{
                  if(validateGroupExistence)
                  {
                     string szView = cmbView.strGetName ();
                     string szGroup = editStringGroupName.strGetValue();

                     m_hMVIEW = CMVIEW.Create(m_hMAP, szView, 0);

                     if (m_hMVIEW.iExistGroup(szGroup) == 1)
                     {
                         string msg = String.Format (_("The selected group {0} already exists. Do you wish to overwrite (Yes) or append (No)?"), szGroup);
                         // A return of 2 fails validation; 0 clears m_iOpen for
                         // CreateNewOverlayGroup; any other answer leaves m_iOpen unchanged.
                         int iButton = CSYS.iDisplayQuestionWithCancel(_("New Map Group"), msg);

                         if (iButton == 2)
                         {
                             bRetVal = false;
                         }
                         if (iButton == 0)
                         {
                             m_iOpen = 0;
                         }
                     }

                  }
               }
               finally 
               {
                  if (m_hMVIEW != null) m_hMVIEW.Dispose();
               }
            }
            return bRetVal;
        }

        /// <summary>
        /// Runs the form as a GX.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a non-interactive run goes straight to Execute after RefreshControls
            // loads the saved values.
            DialogResult dr = DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    dr = base.ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch(ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a cancel, so Execute
                // is skipped.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    dr = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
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
                    // Exceptions with an empty message end the run without aborting.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        #endregion

        private void Execute()
        {
            // The overwrite question was already settled interactively; non-interactive runs keep
            // m_iOpen at 1.
            validateGroupExistence = false;
            string strINIError = string.Empty;

            // Validate things again in case the user didnt' use the form
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            string szView = cmbView.strGetName();
            string szGroup = editStringGroupName.strGetValue();

            CreateNewOverlayGroup(szView, szGroup);

            // Clearing m_hMAP after unlocking stops Dispose from unlocking the map again.
            m_hEMAP.UnLock();
            m_hMAP = null;

            if (CSYS.iInteractive() != 0)
            {
                // For view "Scatter" and group "Overlay" this activates "Scatter/Overlay".
                string szMapGroup = String.Format("{0}/{1}", szView, szGroup);
                m_hEMAP.ActivateGroup(szMapGroup);
            }

            // Stores the new group name under CHOVERLAY, GROUP for later use.
            CSYS.SetString("CHOVERLAY", "GROUP", szGroup);
        }

        private void CreateNewOverlayGroup(string viewName, string groupName)
        {
            // Opened with mode 2, unlike the mode 0 opens used only for lookups.
            CMVIEW hVIEW = CMVIEW.Create(m_hMAP, viewName, 2);
            hVIEW.StartGroup(groupName, m_iOpen);

            double x0 = 0.0, y0 = 0.0, x1 = 0.0, y1 = 0.0;
            // The returned extent is the rectangle drawn below, so the group covers the whole
            // view.
            hVIEW.Extent(1, 0, ref x0, ref y0, ref x1, ref y1);

            hVIEW.LineColor(0);
            hVIEW.FillColor(0);
            hVIEW.Rectangle(x0, y0, x1, y1);
            // restore line setting:
            hVIEW.LineColor(CMVIEW.iColor("K"));
            hVIEW.Dispose();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting None cancels the close that the button's OK DialogResult would otherwise
                // cause.
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Saves the control values under the SEMNEWGROUP ini group, from which
                // RefreshControls can load them.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // The error is cleared after being shown and the dialog stays open so the user can
                // correct the input.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
