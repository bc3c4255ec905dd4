/*
 * Lets the user pick a crooked section view in the current map and writes that view's trace to one
 * line of a geodatabase as three double channels: X, Y and Dist. The database is either a new one
 * or the current one. Run calls InitializeForm first. That method fills the view combo from
 * GetCrookedSectionViewLST, settles on a view name, keeps the view's projection in pViewIPJ and
 * records the database paths. Run then shows the dialog when interactive, or loads the controls
 * from INI settings otherwise, and on OK calls Execute. Execute depends on pViewIPJ and viewName
 * from InitializeForm, so that call order is required.
 */
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System;
using System.Windows.Forms;

namespace Ixritra.GX.CrookedSections
{
    [Translation("core", "GX/CrookedSection")]
    public partial class ExtractCrookedSectionTraceToGDB : BaseForm
    {
        /// <summary>
        /// Projection of the view opened in InitializeForm. Execute reads the crooked section trace
        /// from it. The form owns it and releases it only in Dispose.
        /// </summary>
        private CIPJ pViewIPJ;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ExtractCrookedSectionTraceToGDB class.
        /// </summary>
        public ExtractCrookedSectionTraceToGDB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the ExtractCrookedSectionTraceToGDB class.
        /// </summary>
        /// <param name="iGeo"></param>
        public ExtractCrookedSectionTraceToGDB(int iGeo)
            : base((IntPtr)iGeo)
        {
            InitializeComponent();
        }
        #endregion

        #region Destructors

        /// <summary>
        /// Cleanup critical IXRITRA objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Released whether or not disposing is true, then nulled so a second Dispose call does
            // not release it again.
            if (pViewIPJ != null) pViewIPJ.Dispose();
            pViewIPJ = null;

            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region VV Loading
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            CEMAP hEMAP = null;
            CMAP hMAP = null;
            CMVIEW hMAPVIEW = null;
            CLST hLST = null;

            try
            {
                hEMAP = CEMAP.Current();

                // Holds only crooked section views. A null or empty list aborts the tool with a
                // message before any control is filled.
                hLST = GetCrookedSectionViewLST(hEMAP);

                if (hLST == null || hLST.iSize() == 0)
                    CSYS.Abort(_("the current map does not contain any crooked section views."));

                comboBoxControlView.Init(hLST, Constant.LST_ITEM_NAME);

                // Interactive runs start from the map's current view. Scripted runs read VIEW from
                // the INI group that the designer sets up.
                if (CSYS.iInteractive() == 1)
                    hEMAP.IGetCurrentView(ref viewName);
                else
                    CSYS.GtString(ini.GroupName, "VIEW", ref viewName);

                // If the name is not in the filtered list, for example because the current view is
                // a plan view, viewName falls back to the list's first item, index 0, and the
                // combo is not set explicitly.
                int pos = hLST.iFindItem(Constant.LST_ITEM_NAME, viewName);

                if (pos != -1)
                    comboBoxControlView.SetValue(viewName);
                else
                    hLST.GtItem(Constant.LST_ITEM_NAME, 0, ref viewName);

                // The map is locked only so the view can be opened read-only; finally unlocks it
                // only when this lock succeeded.
                hMAP = hEMAP.Lock();

                hMAPVIEW = CMVIEW.Create(hMAP,
                            viewName,
                            Constant.MVIEW_READ);

                // Unlike the other handles here, this one outlives the finally block because
                // Execute needs it later.
                pViewIPJ = CIPJ.Create();

                hMAPVIEW.GetIPJ(pViewIPJ);

                //        Get the line and set the default for this control if there is one
                CREG hREG = hMAPVIEW.GetREG();

                string line = String.Empty;

                // When the view's REG entry CROOKED_SECTION.LINE is non-empty it overrides the
                // line name; otherwise the control keeps its INI or default value.
                hREG.Get("CROOKED_SECTION.LINE", ref line);

                if (!String.IsNullOrEmpty(line))
                    editStringControlLine.SetValue(line);

                // currentDB is kept so the radio handler can show the current database's path when
                // the user chooses not to create a new one.
                if (CEDB.iHaveCurrent() == 1)
                {
                    CEDB hDB = CEDB.Current();

                    hDB.IGetName(ref currentDB);
                }

                // newDB starts as whatever path the control already holds, so toggling the radio
                // back restores it.
                fileEditControlDB.GetFilePath(ref newDB);
            }
            finally
            {
                if (hMAPVIEW != null) hMAPVIEW.Dispose();
                if (hEMAP != null)
                    if (hMAP != null)
                        hEMAP.UnLock();

                if (hLST != null) hLST.Dispose();
            }

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Lists the map's non-3D views, then walks the list backwards and deletes every view whose
        /// projection orientation is not crooked section. Going from the end keeps the indices of
        /// unvisited items valid after DelItem. Example: with views A, B, C where only B is not
        /// crooked, i=2 keeps C, i=1 deletes B, and A is still at index 0. Exceptions are
        /// swallowed, so the list is returned as filtered so far. The caller owns it.
        /// </summary>
        CLST GetCrookedSectionViewLST(CEMAP hEMAP)
        {
            CLST hLST = null;
            CMAP hMAP = null;
            CMVIEW hMAPVIEW = null;
            CIPJ pViewIPJ = null;

            try
            {
                hMAP = hEMAP.Lock();

                hLST = CLST.Create(Constant.STR_VIEW);

                hMAP.ViewListEx(hLST,
                    Constant.MAP_LIST_MODE_NOT3D);

                pViewIPJ = CIPJ.Create();

                int count = hLST.iSize();

                for (int i = count - 1; i >= 0; i--)
                {
                    string viewName = string.Empty;

                    hLST.GtItem(
                        Constant.LST_ITEM_NAME,
                        i,
                        ref viewName);

                    // Only one view is open at a time; the previous one is released before the
                    // next is created.
                    if (hMAPVIEW != null) hMAPVIEW.Dispose();
                    hMAPVIEW = CMVIEW.Create(hMAP,
                                viewName,
                                Constant.MVIEW_READ);

                    hMAPVIEW.GetIPJ(pViewIPJ);

                    if (pViewIPJ.iGetOrientation() != Constant.IPJ_ORIENT_SECTION_CROOKED)
                    {
                        hLST.DelItem(i);
                    }
                }
            }
            catch
            {
                // Intentionally left empty
            }
            finally
            {
                if (hMAPVIEW != null) hMAPVIEW.Dispose();

                if (hMAP != null) hEMAP.UnLock();

                if (pViewIPJ != null) pViewIPJ.Dispose();
            }

            return hLST;
        }

        /// <summary>
        /// The result is false exactly when the base validation fails; the form adds no checks of
        /// its own.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool success = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                success = false;

            return success;
        }
        #endregion

        #region GX
        /// <summary>
        /// Main GX execution method.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            //  The work for this GX is done in these steps
            try
            {
                // Must run before both ShowDialog and Execute, since it sets pViewIPJ, viewName
                // and the database paths.
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    // Show GX's form
                    result = ShowDialog();
                }
                else
                {
                    // Without a user, the control values come from the INI parameters instead.
                    ini.RefreshControls();
                }
            }

            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message ends the tool quietly as a cancel.
                // Any other message aborts with that text.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    result = DialogResult.Cancel; //we want to exit the GX if we get a blank exception
            }

            catch (System.Exception ex)
            {
                // Any other failure aborts with its message wrapped by CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // In non-interactive mode result stays OK, so Execute always runs unless an exception
            // above changed result.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Failures with an empty message end the tool without an abort.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        #endregion

        #region Worker
        /// <summary>
        /// Method intended to do the main work.
        /// </summary>
        private void Execute()
        {
            string initError = string.Empty;

            //  Validate the dialog as a safety measure for non-INTERACTIVE
            if (!bValidateDialog(ref initError, false))
                CSYS.Abort(initError);

            CEDB hDB = null;
            CDB hDBWorkspace = null;
            CLST hChanLST = null;
            CVV x_vv = null;
            CVV y_vv = null;
            CVV dist_vv = null;
            int xSymb = Constant.NULLSYMB;
            int ySymb = Constant.NULLSYMB;
            int distSymb = Constant.NULLSYMB;
            int lineSymb;

            string line = string.Empty;

            try
            {
                // Value 0 means a new database, matching the radio handler, which enables the file
                // control only on 0.
                if (dualChoiceRadioControlExtract.CurrentValue() == 0)
                {
                    // Create new database
                    string databaseName = fileEditControlDB.strFilePath();

                    // Interactive mode is switched off so NewGDB runs from the CREATE settings
                    // (200 lines, 50 channels, the chosen name), and the previous mode is restored
                    // afterwards.
                    int gotInteractive = CSYS.iInteractive();

                    CSYS.SetInteractive(0);

                    CSYS.SetInt("CREATE", "LINES", 200);
                    CSYS.SetInt("CREATE", "CHANNELS", 50);
                    CSYS.SetString("CREATE", "NAME",  databaseName);

                    NewGDB.NewGDB pGDB = new NewGDB.NewGDB();
                    pGDB.Run();

                    CSYS.SetInteractive(gotInteractive);

                    //  Done with the database
                    CEDB.Load(databaseName);
                }

                // This is either the database just created and loaded or the one that was already
                // current.
                hDB = CEDB.Current();

                hDBWorkspace = hDB.Lock();

                //  Get the line - find it if exists, create if needed
                hChanLST = CLST.Create(128);

                // lineCount counts every line before the target is touched. It decides below
                // between recreating the line and clearing channels.
                hDBWorkspace.LineLST(hChanLST);
                int lineCount = hChanLST.iSize();

                line = editStringControlLine.strGetValue();

                // An empty line name falls back to the view name picked in InitializeForm.
                if (string.IsNullOrEmpty(line))
                    line = viewName;

                lineSymb = hDBWorkspace.FindSymb(line, Constant.DB_SYMB_LINE);

                // For an existing line: when the database holds more than one line, the line is
                // deleted and recreated empty. When it is the only line, it stays and every
                // channel is deleted instead. For example, lineCount 1 keeps the line, and
                // DeleteChannels clears the way for X, Y and Dist to be created.
                if (lineSymb != Constant.NULLSYMB)
                {
                    hDBWorkspace.LockSymb(lineSymb,  
                        Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);

                    if (lineCount > 1)
                    {
                        hDBWorkspace.DeleteSymb(lineSymb);

                        lineSymb = hDBWorkspace.CreateSymb(line, 
                               Constant.DB_SYMB_LINE, 
                               Constant.DB_OWN_USER, 
                               Constant.DB_CATEGORY_LINE_GROUP);

                        hDBWorkspace.LockSymb(lineSymb,  
                            Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                    }
                    else
                    {
                        DeleteChannels(hDBWorkspace);
                    }
                }
                else
                {
                    lineSymb = hDBWorkspace.CreateSymb(line, 
                               Constant.DB_SYMB_LINE, 
                               Constant.DB_OWN_USER, 
                               Constant.DB_CATEGORY_LINE_GROUP);

                    hDBWorkspace.LockSymb(lineSymb,  
                        Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                }

                //  x, y and dist VVs
                x_vv = CVV.CreateExt(Constant.GS_DOUBLE, 0);
                y_vv = CVV.CreateExt(Constant.GS_DOUBLE, 0);
                dist_vv = CVV.CreateExt(Constant.GS_DOUBLE, 0);

                int pointCount = 0;

                // Fills the distance, X and Y vectors from the view's crooked section projection.
                pViewIPJ.GetCrookedSectionViewVVs(dist_vv, x_vv, y_vv, ref pointCount);

                // Each new channel is locked read-write before PutChanVV writes to it; finally
                // unlocks only those that were created.
                xSymb = hDBWorkspace.CreateSymb("X", 
                        Constant.DB_SYMB_CHAN, 
                        Constant.DB_OWN_USER, 
                        Constant.DB_CATEGORY_CHAN_DOUBLE);

                ySymb = hDBWorkspace.CreateSymb("Y", 
                        Constant.DB_SYMB_CHAN, 
                        Constant.DB_OWN_USER, 
                        Constant.DB_CATEGORY_CHAN_DOUBLE);

                distSymb = hDBWorkspace.CreateSymb("Dist", 
                        Constant.DB_SYMB_CHAN, 
                        Constant.DB_OWN_USER, 
                        Constant.DB_CATEGORY_CHAN_DOUBLE);

                hDBWorkspace.LockSymb(xSymb,  
                    Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                hDBWorkspace.LockSymb(ySymb,  
                    Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);
                hDBWorkspace.LockSymb(distSymb,  
                    Constant.DB_LOCK_READWRITE, Constant.DB_WAIT_INFINITY);

                hDBWorkspace.PutChanVV(lineSymb, 
                    xSymb, 
                    x_vv);

                hDBWorkspace.PutChanVV(lineSymb, 
                    ySymb, 
                    y_vv);

                hDBWorkspace.PutChanVV(lineSymb, 
                    distSymb, 
                    dist_vv);

                hDBWorkspace.DelLine0();
            }
            finally
            {
                // Commit and unlock happen only if the workspace lock was obtained. The three
                // channels are then loaded for display and the written line is made current.
                if (hDB != null)
                {
                    if (hDBWorkspace != null)
                    {
                        if (xSymb != Constant.NULLSYMB)
                            hDBWorkspace.UnLockSymb(xSymb);

                        if (ySymb != Constant.NULLSYMB)
                            hDBWorkspace.UnLockSymb(ySymb);

                        if (distSymb != Constant.NULLSYMB)
                            hDBWorkspace.UnLockSymb(distSymb);

                        hDBWorkspace.Commit();
                        hDB.UnLock();
                    }

                    hDB.LoadChan("X");
                    hDB.LoadChan("Y");
                    hDB.LoadChan("Dist");

                    hDB.SetCurLine(line);
                }

                // The vectors are released whether or not the write succeeded.
                if (x_vv != null) x_vv.Dispose();
                if (y_vv != null) y_vv.Dispose();
                if (dist_vv != null) dist_vv.Dispose();
            }
        }

        /// <summary>
        /// Deletes every channel in the database. Each one is locked read-write, and a protected
        /// channel is unprotected before DeleteSymb.
        /// </summary>
        void DeleteChannels(CDB hDB)
        {
            CLST hLST = null;

            try
            {
                int chanSymb = Constant.NULLSYMB;
                string channel = string.Empty;

                hLST = CLST.Create(128);

                hDB.ChanLST(hLST);
                int count = hLST.iSize();

                for (int y = 0; y < count; y++)
                {
                    hLST.GtSymbItem(y, ref channel, ref chanSymb);

                    hDB.LockSymb(chanSymb,  Constant.DB_LOCK_READWRITE,
                        Constant.DB_WAIT_INFINITY);
                    if (hDB.iGetChanProtect(chanSymb) == Constant.DB_CHAN_PROTECTED)
                        hDB.SetChanProtect(chanSymb, 
                            Constant.DB_CHAN_UNPROTECTED);
                    hDB.DeleteSymb(chanSymb);
                }
            }
            finally
            {
                if (hLST != null) hLST.Dispose();
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// A failed validation sets DialogResult to None so the form stays open. Valid values are
        /// written to the INI so later scripted runs reuse them.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                    ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // Errors are shown only when they carry a message. The error stack is cleared
                // either way and the form stays open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// Value 0 (new database) enables the file control and makes it required. Switching away
        /// saves the typed path in newDB and shows currentDB; switching back restores newDB.
        /// Example: with a.gdb typed, choosing the current database stores a.gdb and shows the
        /// current path, and choosing new again shows a.gdb.
        /// </summary>
        private void dualChoiceRadioControlExtract_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = dualChoiceRadioControlExtract.CurrentValue() == 0;

            fileEditControlDB.Enabled = enable;
            fileEditControlDB.Required = enable;

            if (!enable)
            {
                fileEditControlDB.GetFilePath(ref newDB);
                fileEditControlDB.SetFilePath(currentDB);
            }
            else 
                fileEditControlDB.SetFilePath(newDB);
        }
        #endregion
    }
}
