/*
 * Re-plots drill holes on the current plan or section map using the plot job settings stored in
 * that map. Run gets the drill project either from the loaded database or, when interactive with
 * no current drill object, by browsing for a project. It then locks the map, saves the map's
 * registry to _temp.ini, and checks that the plot type and view orientation are accepted. In
 * interactive mode it edits a temporary copy of that job through dialogs. It then re-plots from
 * _temp.ini, copies the job to _section.ins or _plan.inp, and unlocks the map; Dispose releases
 * the core handle created in the constructor.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.DrillHole {
    /// <summary>
    /// Class to re-plot all or a selected set of the holes on a Plan.
    /// </summary>
    [Translation("drillhole", "GX")]
    public class ReplotHoles : TranslateClass, IDisposable {
        protected CGXNETCore m_hGxNet;
        protected CEMAP EMap;
        protected CDH Drill;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo">Pointer to Ixritra.GX interface</param>
        public ReplotHoles(IntPtr pGeo) {
            m_hGxNet = new CGXNETCore(pGeo);
        }

        /// <summary>
        /// Dispose of the class.
        /// </summary>
        public void Dispose() {
            // Locking makes the release and the null reset happen together, so a second Dispose
            // call finds null and skips the handle.
            lock (this) {
                if (null != m_hGxNet) m_hGxNet.Dispose();
                m_hGxNet = null;
            }
        }

        /// <summary>
        /// Re-plots the holes on the current plan or section map.
        /// </summary>
        [CGXAttribute("")]
        public void Run() {
            try {
                string sName = string.Empty;
                // The loaded database is used when a drill object is already current, or when
                // running non-interactively, since no dialog can be shown then.
                if (CDH.iHaveCurrent() != 0 || CSYS.iInteractive() == 0) {
                    if (CEDB.iHaveCurrent() == 0) // db not loaded
                        CSYS.Abort(_("You must have a drill project loaded to use this method."));
                    CEDB EDB = CEDB.CurrentNoActivate(); // activate not needed because only retrieving name
                    EDB.IGetName(ref sName);
                    Drill = CDH.Create(sName);
                } else {
                    string ProjectPath = string.Empty; // test for existing path
                    string Temp_DriNode = string.Empty;
                    CSYS.GtString("DH", "PROJECT_DIR", ref ProjectPath);
                    CSYS.IGetDirectory(0, ref Temp_DriNode);
                    // An empty or missing PROJECT_DIR falls back to the directory from
                    // IGetDirectory(0) as the browse start point.
                    if (CSTR.iStrlen(ProjectPath) == 0 || CSYS.iDirExist(ProjectPath) == 0) {
                        ProjectPath = Temp_DriNode; // using previous dri node, most likely to be successful for new project
                    } else if (CDH.iIsESRI() == 1) {
                        System.IO.Directory.SetCurrentDirectory(ProjectPath);
                    }
                    /* interactive open only */
                    sName = ProjectPath;
                    // If the browse dialog returns false, the run is cancelled before CDH.Open is
                    // reached.
                    if (!PathUI.bBrowseForDHProject(null,
                        _("Open an existing drill hole project to plot from"), ref sName, false)) {
                        CSYS.Cancel();
                    }
                    Drill = CDH.Open(sName);
                }
                EMap = CEMAP.Current();
                CSYS.Progress(1);
                if (Drill.iHoles() == 0) {
                    CSYS.Abort(_("Cannot plot: there are no holes registered in the collar table."));
                }
                string sViewName = string.Empty;
                string SECTION = "DHREPLOTPLANHOLES";
                if (CSYS.iInteractive() == 1) {
                    EMap.IGetCurrentView(ref sViewName);
                    CSYS.SetString(SECTION, "VIEWNAME", sViewName);
                }
                else
                    CSYS.GtString(SECTION, "VIEWNAME", ref sViewName);
                if (String.IsNullOrEmpty(sViewName))
                    sViewName = "Data";

                /* determine desired plot type */
                CMAP hMap = EMap.Lock();
                CREG rMap = hMap.GetREG();
                // _temp.ini is the job file that the dialogs edit and that Drill.ReplotHoles reads
                // later.
                rMap.SaveINI("_temp.ini");
                CMVIEW hView = CMVIEW.Create(hMap, sViewName, 0);
                int iPlotType = -1;
                // iPlotType starts at -1, which is not an accepted type, so if no DH.PLOT_TYPE
                // value replaces it, the check below aborts.
                rMap.GetInt("DH.PLOT_TYPE", ref iPlotType);
                CIPJ rIPJ = CIPJ.Create();
                hView.GetIPJ(rIPJ);
                // The view is only needed to fill rIPJ, so it is disposed once the projection is
                // copied out.
                hView.Dispose();     
                int iorientation = rIPJ.iGetOrientation();
                rIPJ.Dispose();
          
                bool bRecognized = false;
                // Only plot types 0, 1 and 5 with orientations 1, 2, 5 or 6 pass; for example,
                // type 1 with orientation 3 aborts.
                if (iPlotType == 0 || iPlotType == 1 || iPlotType == 5) {
                    switch (iorientation) {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                            bRecognized = true;
                            break;
                    }
                }
                if (!bRecognized)
                    CSYS.Abort(_("the current map is not recognized as a Target plan or section plot."));

                CSYS.Progress(0);
                int ok = 0;

                if (CSYS.iInteractive() == 1) {
                    string sTempFile = string.Empty;
                    CSYS.ITempFileName("_temp.ini", ref sTempFile);
                    // The dialogs edit this copy, so cancelling leaves _temp.ini untouched.
                    if (CSYS.iCopyFile("_temp.ini", sTempFile) == 1)//set up copy for cancel
                        CSYS.Abort(_("Could not create temporary copy of job"));
               
                    // The dialog reopens while it returns anything other than 0 or -1. The page is
                    // saved per section, so plan and section jobs each resume on their last page.
                    do {
                        if (iPlotType == 0) {
                            int page = CSYS.iGetInt(SECTION, "PAGE");
                            ok = Drill.iModifyPlanHolesGUI(sTempFile, ref page);
                            CSYS.SetInt(SECTION, "PAGE", page);
                        } else if (iPlotType == 1 || iPlotType == 5) { // Strip and Section are just about the same
                            int page = CSYS.iGetInt("DHREPLOTSECTIONHOLES", "PAGE");
                            ok = Drill.iModifySectionHolesGUI(sTempFile, ref page);
                            CSYS.SetInt("DHREPLOTSECTIONHOLES", "PAGE", page);
                        }
                    } while (ok != -1 && ok != 0);
                    // The edited copy is written back only when not cancelled. The temporary file
                    // is deleted before a cancel either way.
                    if (ok != -1 && CSYS.iCopyFile(sTempFile, "_temp.ini") == 1)
                        CSYS.Abort(_("Could not restore from temporary copy of job"));
                    if (CSYS.iFileExist(sTempFile) == 1) CSYS.iDeleteFile(sTempFile);
                    if(ok == -1) // cancelled
                        CSYS.Cancel(); 
                }

                // The drill object needs the locked map before ReplotHoles draws into it.
                Drill.SetMAP(hMap);
                CSYS.Progress(1);
                Drill.ReplotHoles("_temp.ini", iPlotType);
                // After re-plotting, section and strip jobs are saved as _section.ins, and plan
                // jobs as _plan.inp.
                if (iPlotType == 1 || iPlotType == 5) {
                    if (CSYS.iCopyFile("_temp.ini", "_section.ins") == 1)
                        CSYS.Abort(_("Could not copy job to _section.ins"));
                } else if (iPlotType == 0) {
                    if (CSYS.iCopyFile("_temp.ini", "_plan.inp") == 1)
                        CSYS.Abort(_("Could not copy job to _plan.inp"));
                }

                CSYS.Progress(0);
                // The drill object is disposed before the map is unlocked and made current again.
                Drill.Dispose();
                EMap.UnLock();
                EMap.MakeCurrent();
            }
            catch (Exception e) {
                // Exceptions with an empty message are swallowed without an abort.
                if (e.Message.Length > 0) {
                    CSYS.Abort(e.Message);
                }
            }
        }
    }
}
