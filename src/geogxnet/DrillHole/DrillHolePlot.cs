/*
 * Runs drill-hole plotting commands: plan, section, straight section, stacked, crooked, fence,
 * strip log, 3D, holes on an existing section, plus a coordinate-system editor. Each public
 * command sets shared fields (iPlotType and the section flags) and calls Run. Run resolves the
 * working directory and the drill project into Drill, chooses a parameter group and job file, and
 * in interactive mode lets the user edit a temporary copy of the job. It then passes the result to
 * the static Plot, which draws the holes and, under ESRI, loads the produced maps. Plot3DExist and
 * EditCoordSys work on their own, and Dispose releases Drill and the GX core handle.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GeoEngine.Core.GXNet;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;

using System.Resources;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;




namespace Ixritra.GX.DrillHole
{
    /// <summary>
    /// Summary description for DrillHolePlot.
    /// </summary>
    [TranslationAttribute("drillhole", "GX")]
    public class DrillHolePlot : TranslateClass, IDisposable
    {
        /// <summary>
        /// Disposes Drill if set, then disposes the GX core handle under a lock on this instance.
        /// m_hGxNet is nulled inside the lock, so a second Dispose finds it null and does not
        /// dispose it again.
        /// </summary>
        public void Dispose()
        {
			if(Drill != null)
				Drill.Dispose();

            lock (this)
            {
                if (m_hGxNet != null)
                {
                    m_hGxNet.Dispose();
                }
                m_hGxNet = null;
            }
        }

        /// <summary>
        /// Wraps the native pGeo pointer in a CGXNETCore that this instance owns until Dispose.
        /// </summary>
        public DrillHolePlot(IntPtr pGeo)
		{
			m_hGxNet = new CGXNETCore(pGeo);
		}

        protected CGXNETCore m_hGxNet = null;

        /// <summary>
        /// Set by Run from the current database when it needs the database name; not set on every
        /// path.
        /// </summary>
        protected CEDB EData = null;					// Current database
		/// <summary>
		/// Map document picked by GetPlanMap, or taken as the current map when plotting onto an
		/// existing section.
		/// </summary>
		protected CEMAP EMap = null;
		/// <summary>
		/// Holds the CMAP returned by EMap.Lock() while code works on the map's views;
		/// PlotSectionStraight clears it again after unlocking.
		/// </summary>
		protected CMAP Map = null;
		protected CREG MapReg = null;
        /// <summary>
        /// The drill project that Run opens or creates; Dispose disposes it.
        /// </summary>
        protected CDH Drill = null;

        /// <summary>
        /// Plot type code: 0 plan, 1 section, 2 strip log, 4 3D, 5 stacked section, 6 fence, 7
        /// crooked section; -1 until a command method sets it, and Run aborts on anything outside
        /// 0..7.
        /// </summary>
        protected int iPlotType = -1;

        /// <summary>
        /// Run copies iPlotType here, except that a stacked section (5) uses job type 1, the
        /// section job.
        /// </summary>
        protected int iJobType = 0;						// Current job type (0:plan, 1:section, 4:3D)
		/// <summary>
		/// Scratch values shared by the ESRI and interactive section and plan geometry in Run; each
		/// run overwrites them before use.
		/// </summary>
		protected int i, iJust, iNSec, iIsESRI, iMod;
		protected int iPage, iReturn, iType, iPrev;

		protected double rRefX=0.0, rRefY=0.0, rWid=0.0, rLen=0.0, rScale=0.0, rOldLen=0.0, rAng=0.0;
		protected double rAz=0.0, rDX=0.0, rDY=0.0, rSin=0.0, rCos=0.0, rXInt=0.0, rYInt=0.0;
		protected double rX=0.0, rX0=0.0, rX1=0.0, rX2=0.0, rY=0.0, rY0=0.0, rY1=0.0, rY2=0.0, rH, rW;
		protected double rF1=0.0, rF2=0.0;

		protected String sDB = string.Empty;
		/// <summary>
		/// sJob is the job file kept between runs; sJob2 is the temporary copy that the modify
		/// dialogs edit inside Run.
		/// </summary>
		protected String sJob = string.Empty;
		protected String sJob2 = string.Empty;
		protected String sMap = string.Empty;
		/// <summary>
		/// sDir is DH.PROJECT_DIR when that directory exists, otherwise the current directory
		/// stored in sLocalDir.
		/// </summary>
		protected string sDir = string.Empty;
		protected string sLocalDir = string.Empty;
		protected String sTag = string.Empty;
		protected String sExtraCSV = string.Empty;
		protected String sProject = string.Empty;
		/// <summary>
		/// Declared with new, so this field hides an inherited member with the same name; IiGlobal
		/// writes the WHOLEPLOT.EASTWEST value into it.
		/// </summary>
		protected new String sTemp = string.Empty;
		/// <summary>
		/// Parameter group chosen from iPlotType (for example DHSECT or DHPLAN); the JOB, PAGE and
		/// VIEWNAME settings are read and written under it.
		/// </summary>
		protected String sGXParameterGroup = string.Empty;

		protected int returnValue = 0;
        /// <summary>
        /// True only for PlotSectionStraight; Run then builds a CDH with no database and saves the
        /// section job before each dialog pass.
        /// </summary>
        private bool bIsPlottingStraightSection = false;
        /// <summary>
        /// Makes Run reset DH.SCALE, DH.MAP_GROUPS_COUNT and DH.PLOT_TYPE and save them into the
        /// job before editing.
        /// </summary>
        private bool bResetParamsBeforePlotting = false;
        /// <summary>
        /// Set by PlotHolesOnSection; makes Run draw into a view of the current map and skip the
        /// map-definition steps in the edit loop.
        /// </summary>
        private bool bPlotHolesOnSection = false;
		#region -> Menu Execution Methods

		/// <summary>
		/// Plan plot: code 0, parameter group DHPLAN, default job suffix _plan.inp.
		/// </summary>
		[CGXAttribute("")]
		public void PlotPlan()
		{
			iPlotType = 0;  //DH.PLOT_PLAN
			Run();
		}		

		/// <summary>
		/// Regular section plot; it clears the straight-section flag so an earlier straight-section
		/// run on this instance does not make Run build a database-less CDH.
		/// </summary>
		[CGXAttribute("")]
		public void PlotSection()
		{
			iPlotType = 1;  //DH.PLOT_SECTION
            bIsPlottingStraightSection = false;
			Run();
		}

        /// <summary>
        /// Straight section: asks for a plan map to define the section, refuses packed maps,
        /// records the map in DH.PLANMAP and asks Run to reset job parameters when the map differs
        /// from the last one used.
        /// </summary>
        [CGXAttribute("")]
        public void PlotSectionStraight()
        {
            iPlotType = 1;  //DH.PLOT_SECTION
            bIsPlottingStraightSection = true;
            try
            {
                string lastUsedPlanMapName = string.Empty;
                // Read before GetPlanMap runs, so that the comparison further down sees the map
                // used by the previous call.
                CSYS.GtString("DH", "PLANMAP", ref lastUsedPlanMapName);

                string sPlanMap;
                EMap = GetPlanMap(_("Specify a Plan Map for Section Definition"), out sPlanMap);
                // GetPlanMap returns null when no suitable map is found or the user cancels the
                // file prompt.
                if (EMap == null)
                {
                    return;
                }

                // If packed, get the coordinate system from the first sector
                try
                {
                    // The lock is held only to count packed files; the finally block unlocks and
                    // clears Map so the field does not keep a released handle.
                    Map = EMap.Lock();
                    if (Map.iPackedFiles() > 1)
                    {
 
                        MessageBox.Show(_("Using a packed map file to create a Straight Section can cause undesirable performance and file size issues. Unpack the map first to continue."),
                                        _("Plot Straight Section Map"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // A map made of more than one packed file stops the command here with a
                        // warning.
                        CSYS.Cancel();
                    }
                }
                finally
                {
                    EMap.UnLock();
                    Map = null;
                }


                CSYS.SetString(_n("DH"), _n("PLANMAP"), sPlanMap);

                // Example: last plan map a.map and now b.map gives true, so Run saves a freshly
                // reset section job before showing the dialog; the same map gives false and keeps
                // the previous settings.
                bResetParamsBeforePlotting = !string.Equals(lastUsedPlanMapName, sPlanMap);

                Run();
            }
            catch (Exception e)
            {
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
            }
        }

		/// <summary>
		/// Stacked section: code 5, group DHSECTSTACK, but it edits and plots a section job (type
		/// 1) with the suffix _stacked.ins.
		/// </summary>
		[CGXAttribute("")]
		public void PlotStackedSection()
		{
			iPlotType = 5;  //DH.PLOT_STACKED_SECTION
            bIsPlottingStraightSection = false;
			Run();
		}

		/// <summary>
		/// Crooked section: code 7; Run also requires a current map and picks a crooked-section
		/// view from it.
		/// </summary>
		[CGXAttribute("")]
		public void PlotCrookedSection()
		{
			iPlotType = 7;  //DH.PLOT_CROOKED_SECTION
            bIsPlottingStraightSection = false;
			Run();
		}

        /// <summary>
        /// The plot type comes from the current view's projection orientation: 7 for a crooked
        /// section, otherwise the section code; the hole-on-section flag then routes Run to the
        /// holes-on-section dialog and plot call.
        /// </summary>
        [CGXAttribute("")]
        public void PlotHolesOnSection()
        {
            iPlotType = GetPlotTypeFromCurrentSectionView();

            bPlotHolesOnSection = true;
            Run();
        }

		/// <summary>
		/// 3D plot: code 4, group DH3D, default job suffix _3D.in3; Run later confirms overwriting
		/// the DH.3D_MAP output.
		/// </summary>
		[CGXAttribute("")]
		public void Plot3D()
		{
			iPlotType = 4;  // DH.PLOT_3D
			
			Run();
		}

		/// <summary>
		/// Draws the selected hole traces into an existing 3D view without going through Run; it
		/// uses its own CDH and disposes it when done.
		/// </summary>
		[CGXAttribute("")]
		public void Plot3DExist()
		{
			int ii = 0;
			int iResult = 0;

            // The 3D-viewer mode is on only when running interactively and
            // DH3DHOLES.PLANNING_DH_3D is not 1; in that mode the current map must be a 3D view.
            bool bPlotting3DExist = (CSYS.iInteractive() != CONSTANTS.FALSE &&
                                    !(CSYS.iGetInt(_n("DH3DHOLES"), _n("PLANNING_DH_3D")) == 1));
            if (bPlotting3DExist)
            {
                if (CEMAP.iHaveCurrent() != CONSTANTS.FALSE)
                {
                    CEMAP emapCurrent = CEMAP.Current();
                    if (emapCurrent.iIs3DView() == 0)
                    {
                        CSYS.DisplayMessage(_("Plot Drill Holes to 3D"), _("This GX only works from within the 3D viewer"));
                        return;
                    }
                }
                else
                {
                    CSYS.DisplayMessage(_("Plot Drill Holes to 3D"), _("This GX only works from within the 3D viewer"));
                    return;
                }
            }

			string sDummy = string.Empty;
			CDH drill;
			// Uses the current database's name when a drill project is current or the 3D-viewer
			// mode is off; otherwise the user browses for a project, starting in DH.PROJECT_DIR or
			// the working directory.
			if((CDH.iHaveCurrent() !=0) || (!bPlotting3DExist))
			{
				if(CEDB.iHaveCurrent() == 0)  // Make sure there's a project first
					CSYS.Abort(_("You must have a drill project loaded to use this method."));

				CEDB edb = CEDB.CurrentNoActivate();
				
				edb.IGetName(ref sDummy);
				drill = CDH.Create(sDummy);
			}
			else
			{
				// Find new project to use				
				string sNewProj = string.Empty;
				string sDefaultDir = string.Empty;
				CSYS.GtString("DH", "PROJECT_DIR", ref sNewProj);  // Try the DH.PROJECT_DIR parameter first
				CSYS.IGetDirectory(0, ref sDefaultDir);     // Then the current working dir
				if(CSTR.iStrlen(sNewProj) == 0 || CSYS.iDirExist(sNewProj) == 0)
				{
					sNewProj = sDefaultDir;
				}
				sDummy = sNewProj;
				if(!PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project"), ref sDummy, false))
					CSYS.Cancel();
				
				drill = CDH.Open(sDummy);
			}

			// Relative job file name, resolved against the current directory.
			string sExt = "_3D.in3";
			string sTempJob = string.Empty;

			if(drill.iNumSelectedHoles()==0)
				CSYS.Abort(_("There are currently no holes selected for plotting, or the drill project is empty."));

			// The trace dialog edits a temporary copy. The job is copied back and the page is
			// saved only when the dialog does not return -1, and the temporary copy is deleted
			// before a cancel.
			if(bPlotting3DExist)
			{
				if (CSYS.iFileExist(sExt)!=0)
					drill.OpenJob(sExt, 4);
				else
					drill.CreateDefaultJob(sExt, 4);

				CSYS.ITempFileName(sExt, ref sTempJob);
				if (CSYS.iCopyFile(sExt, sTempJob)!=0)
					CSYS.Abort(_("Could not create temporary copy of job"));
				
				ii = CSYS.iGetInt("DH3DHOLES", "PAGE");
				iResult = drill.iModifyHoleTraces3DGUI(sTempJob, ref ii);

				if (iResult != -1)
				{
					if (CSYS.iCopyFile(sTempJob, sExt)!=0)
						CSYS.Abort(_("Could not restore from temporary copy of job"));

					CSYS.SetInt("DH3DHOLES", "PAGE", ii);
				}

				if (CSYS.iFileExist(sTempJob)!=0)
					CSYS.iDeleteFile(sTempJob);

				if (iResult == -1)
					CSYS.Cancel();
			}

			CEMAP cmap = CEMAP.Current();
			CMAP hMap = null;
			string strView = string.Empty;

			// In 3D-viewer mode the current map's 3D view name is saved to DH3DHOLES.VIEW3DNAME;
			// otherwise that saved name is used, falling back to the current map's 3D view when it
			// is empty.
			if(bPlotting3DExist)
			{
				cmap.IGet3DViewName(ref strView);
				CSYS.SetString("DH3DHOLES", "VIEW3DNAME", strView);
			}
			else
			{
				CSYS.GtString("DH3DHOLES", "VIEW3DNAME", ref strView);
				if (strView.Length == 0)
					cmap.IGet3DViewName(ref strView);
			}

			// The map stays locked while the write view exists; the view is disposed before
			// UnLock.
			hMap = cmap.Lock();
			CMVIEW mapView = CMVIEW.Create(hMap, strView, 
								(int)(eMVIEWHandleType.MVIEW_HANDLE_WRITE));
			if(mapView.iIsView3D() == 0)
			{
				String msg = String.Format(_("The specified view '{0}' is not a 3D view"), strView);
				CSYS.Abort(msg);
			}

			CSYS.Progress(1);
			drill.PlotHoleTraces3D(mapView, sExt);
			CSYS.Progress(0);

			mapView.Dispose();
			cmap.UnLock();
			drill.Dispose();
		}

		[CGXAttribute("")]
		public void PlotStripLog()
		{
			iPlotType = 2;  //DH.PLOT_STRIP_LOG
			Run();
		}

		[CGXAttribute("")]
		public void PlotFenceSection()
		{
			iPlotType = 6;  //DH.PLOT_FENCE_SECTION
			Run();
		}

		/// <summary>
		/// Loads the map-view projection from the five DH.MAP_VIEW_IPJSTR0..4 GXF strings, runs the
		/// coordinate-system wizard, and stores the five strings back only when the wizard returns
		/// 0.
		/// </summary>
		[CGXAttribute("")]
		public void EditCoordSys()
		{ 
			string sStr0 = string.Empty;
			string sStr1 = string.Empty;
			string sStr2 = string.Empty;
			string sStr3 = string.Empty;
			string sStr4 = string.Empty;

			CSYS.GtString("DH", "MAP_VIEW_IPJSTR0", ref sStr0);
			CSYS.GtString("DH", "MAP_VIEW_IPJSTR1", ref sStr1);
			CSYS.GtString("DH", "MAP_VIEW_IPJSTR2", ref sStr2);
			CSYS.GtString("DH", "MAP_VIEW_IPJSTR3", ref sStr3);
			CSYS.GtString("DH", "MAP_VIEW_IPJSTR4", ref sStr4);
			CIPJ ipj = CIPJ.Create();
			ipj.iSetGXF(sStr0, sStr1, sStr2, sStr3, sStr4);
			if(CGUI.iCoordSysWizard(ipj, 
								   (int)(eWZ_COORSYS.WZ_CS_LOCAL_DISPLAY | eWZ_COORSYS.WZ_CS_PJ_POSSIBLE), 
									(int)(eWZ_COORSYS.WZ_CS_SEC_DATA | eWZ_COORSYS.WZ_CS_SEC_MAP_VIEW),
									_("Map View(s)"),
									_n("Section, Data"))==0)
			{
				ipj.IGetGXF(ref sStr0, ref sStr1, ref sStr2, ref sStr3, ref sStr4);
				CSYS.SetString("DH", "MAP_VIEW_IPJSTR0", sStr0);
				CSYS.SetString("DH", "MAP_VIEW_IPJSTR1", sStr1);
				CSYS.SetString("DH", "MAP_VIEW_IPJSTR2", sStr2);
				CSYS.SetString("DH", "MAP_VIEW_IPJSTR3", sStr3);
				CSYS.SetString("DH", "MAP_VIEW_IPJSTR4", sStr4);
			}
			ipj.Dispose();
		}

		#endregion
					
		/// <summary>
		/// Shared driver for the command methods. It resolves the project into Drill, picks the
		/// group and job from iPlotType, optionally binds Drill to a section view, then in
		/// interactive mode edits a temporary job copy until the dialog finishes. Last it calls
		/// Plot with the committed job file.
		/// </summary>
		private void Run()
		{
            CLST clstViews = null;
			sDB = string.Empty;
			sProject = string.Empty;
			String strView = string.Empty;

			try
			{
				// Get working directory from "DH.PROJECT_DIR" parameter
				CSYS.GtString("DH", "PROJECT_DIR", ref sDir);
				CSYS.IGetDirectory(0, ref sLocalDir);

				// An empty or missing DH.PROJECT_DIR falls back to the current directory; under
				// ESRI an existing one also becomes the process's current directory.
				if(CSTR.iStrlen(sDir) == 0 || CSYS.iDirExist(sDir) == 0)
				{
					sDir = sLocalDir;
				}
				else if (CDH.iIsESRI() == 1)
					// For ESRI, set the working directory to match "DH.PROJECT_DIR"
					Directory.SetCurrentDirectory(sDir);

				// If Plotting Straight Section, create a "fake" CDH with not connection to any database
				if (bIsPlottingStraightSection)
				{
					Drill = CDH.Create("");
				}
				else
				{
					// In batch mode a database must be current and its project must have at least
					// one hole.
					if (CSYS.iInteractive() == 0)
					{
						if (CEDB.iHaveCurrent() == 0)  // Make sure there's a project loaded first
							CSYS.Abort(_("You must have a drill project loaded to use this method."));

						EData = CEDB.CurrentNoActivate();

						EData.IGetName(ref sDB);
						Drill = CDH.Open(sDB);
						if (Drill.iHoles()==0)
							CSYS.Abort(_("Cannot plot: there are no holes registered in the collar table."));
					}
					else
					{
						// if a drill project is open, we'll automatically use that one...
						if (CDH.iHaveCurrent() != CONSTANTS.FALSE)
						{
							Drill = CDH.Current();
							Drill.IGetProjectName(ref sProject);
							if (Drill.iHoles()==0)
								CSYS.Abort(_("Cannot plot: there are no holes registered in the collar table."));
						}
						else
						{
							// ...otherwise, look for a remembered project
							string s_Project = String.Empty;

							// When a database is current, its name goes into sDB and the
							// GS.WholeplotProject register setting is read into s_Project.
							if (CEDB.iHaveCurrent() != 0)
							{
								EData = CEDB.CurrentNoActivate();
								EData.IGetName(ref sDB);
								CDB hDB = EData.Lock();
								hDB.GetRegSymbSetting(-1, "GS.WholeplotProject", ref s_Project);
								EData.UnLock();
							}

							Boolean bCreate = string.IsNullOrEmpty(s_Project);
							// With no remembered project the user browses for one into sDB;
							// cancelling ends Run here. bCreate is false after this block on both
							// paths.
							if (string.IsNullOrEmpty(s_Project))
							{
							    // Open a database if one hasn't been opened or the last opened cannot be used
							    if (!PathUI.bBrowseForDHProject(null, _("Open an existing drill hole project to plot from"), ref sDB, false))
							    {
							        CSYS.Cancel();
							        return;
							    }
                                bCreate = false;
							}

							// Enterprise databases will resume Open/Create state and set up CDBDH struct
							if (bCreate || string.IsNullOrEmpty(sDB))
							{
								Drill = CDH.Create(sDB);
							}
							else
							{

								Drill = CDH.Open(sDB);
								Drill.IGetProjectName(ref sProject);

								if (Drill.iHoles()==0)
									CSYS.Abort(_("Cannot plot: there are no holes registered in the collar table."));
							}
						}
					}
				}

				iIsESRI = CDH.iIsESRI();

				// Code 3 passes this range check but matches no group below, so it aborts through
				// the final else.
				if (iPlotType < 0 || iPlotType > 7)
					CSYS.Abort(_("Undefined DH.PLOT_TYPE parameter."));

				if (iPlotType == 1)
					sGXParameterGroup = "DHSECT";
				else if (iPlotType == 5)
					sGXParameterGroup = "DHSECTSTACK";
				else if (iPlotType == 0)
					sGXParameterGroup = "DHPLAN";
				else if (iPlotType == 4)
					sGXParameterGroup = "DH3D";
				else if (iPlotType == 2)
					sGXParameterGroup = "DHSTRIPLOG";
				else if (iPlotType == 6)
					sGXParameterGroup = "DHFENCE";
				else if (iPlotType == 7)
					sGXParameterGroup = "DHCROOKEDSECTION";
				else
					CSYS.Abort(_("Invalid DH.PLOT_TYPE parameter."));

				iJobType = iPlotType;
				if (iPlotType == 5)
					iJobType = 1;	

				//Now get the name of the job
				CSYS.GtString(sGXParameterGroup, "JOB", ref sJob);
				// Default job name: sDir + sProject + a suffix per type. For example, project
				// "gold" as a plan gives sDir + "gold_plan.inp". sDir is concatenated without
				// adding a separator.
				if (CSTR.iStrlen(sJob)==0)
				{
					sJob = sDir + sProject;						
					if (iPlotType == 5)
						sJob = String.Format("{0}_stacked.ins", sJob);
					else if (iPlotType == 1)
						sJob = sJob + "_section.ins";
					else if (iPlotType == 0)
						sJob = sJob + "_plan.inp";
					else if (iPlotType == 4)
						sJob = sJob + "_3D.in3";
					else if (iPlotType == 2)
						sJob = sJob + "_striplog.inl";
					else if (iPlotType == 6)
						sJob = sJob + "_fence.inf";
					else if (iPlotType == 7)
						sJob = sJob + "_crookedsection.ins";
				}

				// delete the name of the job so we re-read it
				// from the database each time through the loop
				CSYS.SetString(sGXParameterGroup, "JOB", "");
                
                // Plotting onto an existing section (or any crooked plot) needs a current map in
                // batch mode. The view name comes from the current view interactively, where it is
                // also saved to the group's VIEWNAME, and from that parameter in batch mode.
                if (bPlotHolesOnSection || iPlotType == 7)
                {
                    if (CSYS.iInteractive() == 0 && CEMAP.iHaveCurrent() == 0)
                        CSYS.Abort(_("A current map must be defined for plotting to the current section"));

                    EMap = CEMAP.Current();

                    if (CSYS.iInteractive() == 1)
                    {
                        EMap.IGetCurrentView(ref strView);
                        CSYS.SetString(sGXParameterGroup, "VIEWNAME", strView);
                    }
                    else
                    {
                        CSYS.GtString(sGXParameterGroup, "VIEWNAME", ref strView);
                    }

                    // Map is locked here and handed to Drill.SetMAP below; the temporary view and
                    // projection are only used to read the orientation.
                    Map = EMap.Lock();
                    CMVIEW hView = CMVIEW.Create(Map, strView, (int)(eMVIEWHandleType.MVIEW_HANDLE_READ));
                    CIPJ ipj = CIPJ.Create();
                    hView.GetIPJ(ipj);
                    hView.Dispose();
                    int orientation = ipj.iGetOrientation();
                    ipj.Dispose();

                    // for a crooked section plot, the option to plot on the current section is enabled, but
                    // then a the conditional clause below is never triggered, unless the following snippet is included.
                    // then, strView will be null
                    if (orientation == (int)eIPJ_ORIENTATION.IPJ_ORIENTATION_CROOKED_SECTION)
                    {
						// for crooked sections, get al the crooked section view names, and select
						clstViews = GetCrookedSectionViewLST(Map);

						// first get the first available crooked section view. 
						// If there is more than one, select from it
						if (clstViews.iSize() == 0)
							CSYS.Abort(_("the current map must contain a section view to run this method."));
						else if (clstViews.iSize() == 1)							
							clstViews.GtItem(0, 0, ref strView);						
						else
							strView = Ixritra.GX.Map.SelectView.SelectFromLST(_("Select a Section View"), clstViews, 0);
                    } // End if (orientation == (int)eIPJ_ORIENTATION.IPJ_ORIENTATION_CROOKED_SECTION)

                    // An empty view name, from the parameter or a cancelled selection, cancels the
                    // command.
                    if (string.IsNullOrEmpty(strView))
                    {
                        CSYS.Cancel();
                    }

                    Drill.SetMAP(Map);
                    Drill.SetCurrentViewName(strView);
                }
			
				// Loop must execute once and only once if bInteractive==FALSE
				iMod = 0;  // Modified
				// Everything from here to the end of the edit loop runs only interactively; batch
				// runs plot the job file as it already is.
				if (CSYS.iInteractive()==1)
				{
					// A missing job is created with defaults; for a straight section this also
					// forces the parameter reset below.
					if (CSYS.iFileExist(sJob)==0)
					{
						Drill.CreateDefaultJob(sJob, iJobType);
                        bResetParamsBeforePlotting = bIsPlottingStraightSection;
					}
                    // The reset writes scale 0, zero map groups and the section plot type into
                    // sJob itself before it is opened.
                    if (bResetParamsBeforePlotting)
                    {
                        CSYS.SetReal("DH", "SCALE", 0.0);
                        CSYS.SetInt("DH", "MAP_GROUPS_COUNT", 0);
                        CSYS.SetInt("DH", "PLOT_TYPE", (int)ePLOT_TYPE.PLOT_SECTION);
                        Drill.SaveJob(sJob, (int)ePLOT_TYPE.PLOT_SECTION);
                    }

					Drill.OpenJob(sJob, iJobType);
					// Every dialog edit goes to the temporary copy sJob2; sJob is overwritten only
					// after the loop, and not when the user cancels.
					CSYS.ITempFileName(sJob, ref sJob2);
					if (CSYS.iCopyFile(sJob, sJob2)==1)
						CSYS.Abort(String.Format(_("Could not create temporary copy of job:{0}"),sJob2));

					/*Adjust parameters for ESRI de ranch crossing section method*/
					if (iIsESRI==1)
					{
						// Unless DH_ESRI.SECTPREV is non-zero, the section is rebuilt from the
						// DH_ESRI section settings and saved into the temp job. SECTPREV is set
						// back to 0 either way.
						if (iPlotType==1 || iPlotType==5)
						{
							iPrev = CSYS.iGetInt("DH_ESRI", "SECTPREV");
							if (iPrev == 0)
							{
								iNSec = CSYS.iGetInt("DH_ESRI", "SECTNUM");
								rAng = CSYS.rGetReal("DH_ESRI", "SECTANGLE");
								rX0 = CSYS.rGetReal("DH_ESRI", "SECTORIGX");
								rY0 = CSYS.rGetReal("DH_ESRI", "SECTORIGY");
								rDX = CSYS.rGetReal("DH_ESRI", "SECTLENGTH");
								rDY = CSYS.rGetReal("DH_ESRI", "SECTTHICK");
								rRefX = CSYS.rGetReal("DH_ESRI", "SECTREFX");
								rRefY = CSYS.rGetReal("DH_ESRI", "SECTREFY");
								// The reference point parameters are cleared after reading, so a
								// supplied reference applies to one run only.
								CSYS.SetString("DH_ESRI", "SECTREFX", "");
								CSYS.SetString("DH_ESRI", "SECTREFY", "");
								// Example: angle 90 gives azimuth 0, and angle 0 gives azimuth 90.
								// With thickness 1000 and 4 sections, rWid is 250.
								rAz = 90.0 - rAng;
								rWid = rDY/Convert.ToDouble(iNSec);
								rLen = rDX;
								// Azimuth 0 steps sections east by rWid. Example: rX0 1000, rDY
								// 1000, rWid 250, rLen 500, rY0 0 gives the reference point (125,
								// 250) when no reference was supplied.
								if (rAz == 0.0)
								{
									if (rRefX == CONSTANTS.rDUMMY && rRefY == CONSTANTS.rDUMMY)
									{
										rRefX = rX0 - rDY + 0.5*rWid;
										rRefY = rY0 + 0.5 * rLen;
									}
									rXInt = rWid;
									rYInt = 0.0;

                                                                        // When the WHOLEPLOT.EASTWEST lookup returns 0 and
                                                                        // its value starts with '0', the azimuth becomes
                                                                        // 180.
                                                                        if (CSYS.IiGlobal("WHOLEPLOT.EASTWEST", ref sTemp) == 0 && CSTR.iChar(sTemp) == CSTR.iChar("0"))
										rAz = 180.0;
								}
								else if (rAz == 90.0)
								{
									if (rRefX == CONSTANTS.rDUMMY && rRefY == CONSTANTS.rDUMMY)
									{
										rRefX = rX0 + 0.5 * rLen;
										rRefY = rY0 + 0.5 * rWid;
									}
									rXInt = 0.0;
									rYInt = rWid;
								}
								else 
								{
									// Degrees are divided by RAD2DEG before the trig calls. For
									// azimuths below 45 the origin moves to the opposite corner
									// and the direction is turned 180 degrees, so the step vector
									// (-cos*w, sin*w) points the other way.
									rSin = CMATH.rSin(rAz/CONSTANTS.RAD2DEG);
									rCos = CMATH.rCos(rAz/CONSTANTS.RAD2DEG);
									if (rAz < 45.0)
									{
										rX0 = rX0 + rDX * rSin - rDY * rCos;
										rY0 = rY0 + rDX * rCos + rDY * rSin;
										rSin = CMATH.rSin((rAz+180.0)/CONSTANTS.RAD2DEG);
										rCos = CMATH.rCos((rAz+180.0)/CONSTANTS.RAD2DEG);
									}
									if (rRefX == CONSTANTS.rDUMMY && rRefY == CONSTANTS.rDUMMY)
									{
										rRefX = rX0 + 0.5 * rLen * rSin - 0.5 * rWid * rCos;
										rRefY = rY0 + 0.5 * rLen * rCos + 0.5 * rWid * rSin;
									}

									rXInt = -rCos*rWid;
									rYInt =  rSin*rWid;
								}

								// TRUNC decimal corrected
								// RND to 2 decimal place
								rWid = Math.Round(rWid,2);
								rRefX = Math.Round(rRefX,2);
								rRefY = Math.Round(rRefY,2);
								// Account for orientation here as well
								rAz = Math.Round(rAz,1);
								rXInt = Math.Round(rXInt,2);
								rYInt = Math.Round(rYInt,2);
								CSYS.SetReal("DH", "EAST", rRefX);
								CSYS.SetReal("DH", "NORTH", rRefY);
								CSYS.SetReal("DH", "AZIMUTH", rAz);
								CSYS.SetReal("DH", "TOLERANCE", 0.5*rWid);
								CSYS.SetReal("DH", "EINT", rXInt);
								CSYS.SetReal("DH", "NINT", rYInt);
								// SINT is the length of the step vector; steps of (150, 200) give
								// 250. Unlike the interactive branch, this one never negates it.
								double rSInt = Math.Sqrt(rXInt*rXInt + rYInt*rYInt);
								CSYS.SetReal("DH", "SINT", rSInt);
								CSYS.SetInt("DH", "NSEC", iNSec);
								rScale = CSYS.rGetReal("DH", "SCALE");
								rOldLen = CSYS.rGetReal("DH", "SECLENGTH");
								// The scale follows the new section length: scale 2500 with old
								// length 1000 and new length 500 becomes 1250. It is left alone
								// when either stored value is dummy or the length is not positive.
								if (rScale != CONSTANTS.rDUMMY && rOldLen != CONSTANTS.rDUMMY && rLen > 0.0)
								{
									rScale = rScale*rLen/rOldLen;
									rScale = CMATH.rRound(rScale, 3);
									CSYS.SetReal("DH", "SCALE", rScale);
									CSYS.SetReal("DH", "SECLENGTH", rLen);
								}
								Drill.SaveJob(sJob2, iJobType);
							}
							CSYS.SetInt("DH_ESRI", "SECTPREV", 0);
						}
						else if (iPlotType==0)
						{
							// The ESRI plan area from DH_ESRI.PLAN* is applied unless PLANPREV is
							// non-zero; a zero-width or zero-height box shows a message and
							// cancels.
							iPrev = CSYS.iGetInt("DH_ESRI", "PLANPREV");
							if (iPrev == 0)
							{
								rX1 = CSYS.rGetReal("DH_ESRI", "PLANMINX");
								rY1 = CSYS.rGetReal("DH_ESRI", "PLANMINY");
								rX2 = CSYS.rGetReal("DH_ESRI", "PLANMAXX");
								rY2 = CSYS.rGetReal("DH_ESRI", "PLANMAXY");
								if (rX1 == rX2 || rY1 == rY2)
								{
									CSYS.DisplayMessage(_("Plan Area Definition"), _("Error in plan area definition - zero area"));
									CSYS.Cancel();
								}
								else
								{
									Drill.OpenJob(sJob2, (int)(ePLOT_TYPE.PLOT_PLAN));
									iJust = CSYS.iGetInt("DH", "PJUSTIFY") ;
									// PJUSTIFY picks one of nine anchor points: /3 chooses the Y
									// row (0 min, 1 middle, otherwise max) and %3 the X column.
									// For example, 5 gives middle Y and max X.
									if (iJust/3 == 0)
										rY = rY1;
									else if (iJust/3 == 1)
										rY = 0.5*(rY1+rY2);
									else
										rY = rY2;
									if (iJust%3 == 0)
										rX = rX1;
									else if (iJust%3 == 1)
										rX = 0.5*(rX1+rX2);
									else
										rX = rX2;
									// TRUNC decimal corrected
									// RND to 2 decimal place
									rX = Math.Round(rX,2);
									rY = Math.Round(rY,2);
									CSYS.SetReal("DH", "EAST", rX);
									CSYS.SetReal("DH", "NORTH", rY);

									// The full box extent is stored as the plan size, and
									// PRESET_PLANEXTENTS marks it as set.
									CSYS.SetReal("DH", "PLANWIDTH", rX2-rX1);
									CSYS.SetReal("DH", "PLANHEIGHT", rY2-rY1);
									CSYS.SetInt("DH", "PRESET_PLANEXTENTS", 1);

									Drill.SaveJob(sJob2, (int)(ePLOT_TYPE.PLOT_PLAN));
								}
							}
							CSYS.SetInt("DH_ESRI", "PLANPREV", 0);
						}
					}

					// Each group remembers the dialog page last shown, and the loop writes it back
					// after each pass that is not cancelled.
					iPage = CSYS.iGetInt(sGXParameterGroup, "PAGE");

					// CDH.Modify---() must set "DH*.OK" parameter
					// 0 - nothing needs to change, finish
					// 1 - plot map needs defining, and loop 
					// -1 - cancel or error, finish
					do
					{
						// A straight section re-saves the temp job as a section job before every
						// dialog pass, including passes after a map definition.
						if (iPlotType==1)
						{                            
							if (bIsPlottingStraightSection)
							{
								Drill.SaveJob(sJob2, (int)ePLOT_TYPE.PLOT_SECTION);
							}
                            if (bPlotHolesOnSection)
                                iMod = Drill.iModifyHoleTracesGUI2(sJob2, (int)ePLOT_TYPE.PLOT_SECTION, ref iPage);
                            else
                                iMod = Drill.iModifySectionGUI(sJob2, ref iPage);
						}
						else if(iPlotType==5)
							iMod = Drill.iModifyStackedSectionGUI(sJob2, ref iPage);
						else if(iPlotType==0)
							iMod = Drill.iModifyPlanGUI(sJob2, ref iPage);
						else if(iPlotType==4)
							iMod = Drill.iModify3dGUI(sJob2, ref iPage);
						else if(iPlotType==2)
							iMod = Drill.iModifyStripLogGUI(sJob2, ref iPage);
						else if(iPlotType==6)
							iMod = Drill.iModifyFenceGUI(sJob2, ref iPage);
						else if(iPlotType==7)
							iMod = Drill.iModifyCrookedSectionHolesGUI(sJob2, ref iPage);

						// -1 leaves without saving the page, 0 saves it and leaves, and any other
						// value falls through to the map-definition step and shows the dialog
						// again.
						if (iMod == -1)
							break;

						CSYS.SetInt(sGXParameterGroup, "PAGE", iPage);
						if (iMod == 0)
							break;

                        // Holes-on-section runs skip definition entirely, so their loop only
                        // repeats the dialog until it returns 0 or -1.
                        if (!bPlotHolesOnSection)
                        {
                            if (iPlotType == 1 || iPlotType == 5)
                            {
                                // Straight Section - Set up plan map, then get section definition
                                if (iMod == 2 || iMod == 1 || iMod == 3)
                                {
                                    string sPlanMap2;
                                    bool bReverse = false;

                                    EMap = GetPlanMap(_("Specify Plan Map for Section Definition"), out sPlanMap2);
                                    if (EMap != null)
                                    {
                                        rX0 = 0;
                                        rY0 = 0;
                                        if (iMod == 1)
                                            rAng = (double)(90.0);
                                        else if (iMod == 2)
                                            rAng = (double)(0.0);
                                        else
                                            rAng = (double)CONSTANTS.rDUMMY;
                                        
                                        // NSEC is read from the temp job so the grid pick uses its
                                        // section count.
                                        Drill.OpenJob(sJob2, 1);
                                        iNSec = CSYS.iGetInt("DH", "NSEC");
                                        // A pick result of 1 leaves the job unchanged; otherwise
                                        // the picked grid is used unless the map's GetDataProj()
                                        // returns 1, in which case the loop goes back to the
                                        // dialog.
                                        if (EMap.iGetGrid(
                                                        _("Click on section ends..."),
                                                        (int)(eMELEMENT_TYPE.MELEMENT_TYPE_POINTS),
                                                        iNSec,
                                                        ref rAng, ref rX0, ref rY0, ref rDX, ref rDY) != 1)
                                        {
                                            using (CMAP hMap = EMap.Lock())
                                            {
                                                bool bIsDataMap = ((hMap.GetDataProj() == 1));
                                                EMap.UnLock();

                                                if (bIsDataMap)
                                                    continue;
                                            }
                                            // Same geometry as the ESRI branch, but the reference
                                            // point is always recomputed and a reversed direction
                                            // is recorded in bReverse.
                                            rAz = 90.0 - rAng;
                                            rWid = rDY / (double)iNSec;
                                            rLen = rDX;
                                            if (rAz == 0.0)
                                            {
                                                rRefX = rX0 - rDY + 0.5 * rWid;
                                                rRefY = rY0 + 0.5 * rLen;
                                                rXInt = rWid;
                                                rYInt = 0.0;

                                                if (CSYS.IiGlobal("WHOLEPLOT.EASTWEST", ref sTemp) == 0 && CSTR.iChar(sTemp) == CSTR.iChar("0"))
                                                    rAz = 180.0;
                                            }
                                            else if (rAz == 90.0)
                                            {
                                                rRefX = rX0 + 0.5 * rLen;
                                                rRefY = rY0 + 0.5 * rWid;
                                                rXInt = 0.0;
                                                rYInt = rWid;
                                            }
                                            else
                                            {
                                                rSin = CMATH.rSin(rAz / CONSTANTS.RAD2DEG);
                                                rCos = CMATH.rCos(rAz / CONSTANTS.RAD2DEG);
                                                if (rAz < 45.0)
                                                {
                                                    rX0 = rX0 + rDX * rSin - rDY * rCos;
                                                    rY0 = rY0 + rDX * rCos + rDY * rSin;
                                                    rSin = CMATH.rSin((rAz + 180.0) / CONSTANTS.RAD2DEG);
                                                    rCos = CMATH.rCos((rAz + 180.0) / CONSTANTS.RAD2DEG);
                                                    bReverse = true;
                                                }
                                                rRefX = rX0 + 0.5 * rLen * rSin - 0.5 * rWid * rCos;
                                                rRefY = rY0 + 0.5 * rLen * rCos + 0.5 * rWid * rSin;

                                                rXInt = -rCos * rWid;
                                                rYInt = rSin * rWid;
                                            }
                                            // In case the SNC truncates the value!
                                            // *** we widen the section by 1%
                                            // *** and call the core function which resets the width!
                                            rWid = CMATH.rRound(1.01 * rWid, 3);
                                            rRefX = Math.Round(rRefX, 0);
                                            rRefY = Math.Round(rRefY, 0);
                                            rAz = (double)((0.1) * CMATH.rFloor(10.0 * rAz + 0.5));
                                            rXInt = CMATH.rRound(rXInt, 3);
                                            rYInt = CMATH.rRound(rYInt, 3);
                                            CSYS.SetReal("DH", "EAST", rRefX);
                                            CSYS.SetReal("DH", "NORTH", rRefY);
                                            CSYS.SetReal("DH", "AZIMUTH", rAz);
                                            CSYS.SetReal("DH", "TOLERANCE", 0.5 * rWid);
                                            CSYS.SetReal("DH", "EINT", rXInt);
                                            CSYS.SetReal("DH", "NINT", rYInt);
                                            double rSInt = Math.Sqrt(rXInt * rXInt + rYInt * rYInt);
                                            if (bReverse)
                                                rSInt = (double)(-1) * rSInt;
                                            CSYS.SetReal("DH", "SINT", rSInt);
                                            rScale = CSYS.rGetReal("DH", "SCALE");
                                            rOldLen = CSYS.rGetReal("DH", "SECLENGTH");
                                            if (rScale != CONSTANTS.rDUMMY && rOldLen != CONSTANTS.rDUMMY && rLen > 0.0)
                                            {
                                                rScale = rScale * rLen / rOldLen;
                                                rScale = CMATH.rRound(rScale, 3);
                                                CSYS.SetReal("DH", "SCALE", rScale);
                                                CSYS.SetReal("DH", "SECLENGTH", rLen);
                                            }
                                            // Save the tag/name for the default plan map for future reference.
                                            CSYS.SetString("DH", "PLANMAP", sPlanMap2);
                                            Drill.SaveJob(sJob2, 1);
                                        }
                                    }
                                }
                            }
                            else if (iPlotType == 0 && iMod == 1)
                            {
                                // Plan - Set up plan map
                                string sPlanMap2;
                                EMap = GetPlanMap(_("Specify Plan Map for Plan Definition"), out sPlanMap2);
                                if (EMap != null)
                                {
                                    if (EMap.iGetBox(
                                                    _("Define area for plan map..."),
                                                    ref rX1, ref rY1, ref rX2, ref rY2) == 0)
                                    {
                                        if (rX1 == rX2 || rY1 == rY2)
                                        {
                                            CSYS.DisplayMessage(_("Plan Area Definition"), _("Error in plan area definition - zero area"));
                                        }
                                        else {
                                            Drill.OpenJob(sJob2, (int)(ePLOT_TYPE.PLOT_PLAN));
                                            iJust = CSYS.iGetInt("DH", "PJUSTIFY");
                                            if (iJust / 3 == 0)
                                                rY = rY1;
                                            else if (iJust / 3 == 1)
                                                rY = (double)(0.5) * (rY1 + rY2);
                                            else
                                                rY = rY2;
                                            if (iJust % 3 == 0)
                                                rX = rX1;
                                            else if (iJust % 3 == 1)
                                                rX = (double)(0.5) * (rX1 + rX2);
                                            else
                                                rX = rX2;
                                            // floor(x + 0.5) rounds to the nearest whole unit,
                                            // with halves going up: 12.5 gives 13 and -12.5 gives
                                            // -12.
                                            rX = CMATH.rFloor(rX + 0.5);
                                            rY = CMATH.rFloor(rY + 0.5);
                                            CSYS.SetReal("DH", "EAST", rX);
                                            CSYS.SetReal("DH", "NORTH", rY);

                                            // The scale grows by the larger ratio of new extent to
                                            // stored plan size. A 2000 by 1000 box against a
                                            // stored 1000 by 1000 gives ratios 2 and 1, so the
                                            // scale doubles. Dummy values leave it unchanged.
                                            rW = CSYS.rGetReal("DH", "PLANWIDTH");
                                            rH = CSYS.rGetReal("DH", "PLANHEIGHT");
                                            rScale = CSYS.rGetReal("DH", "SCALE");
                                            if (rScale != CONSTANTS.rDUMMY && rH != CONSTANTS.rDUMMY && rW != CONSTANTS.rDUMMY)
                                            {
                                                rF1 = (rX2 - rX1) / rW;
                                                rF2 = (rY2 - rY1) / rH;
                                                if (rF1 < rF2)
                                                {
                                                    rScale *= rF2;
                                                }
                                                else {
                                                    rScale *= rF1;
                                                }
                                                rScale = CMATH.rRound(rScale, 3);
                                                CSYS.SetReal("DH", "SCALE", rScale);
                                            }
                                            // Save the tag/name for the default plan map for future reference.
                                            CSYS.SetString("DH", "PLANMAP", sPlanMap2);
                                            Drill.SaveJob(sJob2, (int)(ePLOT_TYPE.PLOT_PLAN));
                                        }
                                    }
                                }
                            }
                        }
					}
					while(iMod!=0);

					/* Reset if user did not commit to plotting */
					if (iMod != -1 && CSYS.iCopyFile(sJob2, sJob) == 1)
						CSYS.Abort(String.Format(_("Could not restore from temporary copy of job: {0}"),sJob2));

					if (CSYS.iFileExist(sJob2)==1)
						CSYS.iDeleteFile(sJob2);

					if (iMod==-1)
						CSYS.Cancel();
				}


				if (iIsESRI==1)  // If ESRI then reset section count to 1
				{
					// The extra CSV in the local directory is deleted before plotting, so the
					// existence check in Plot only finds one written after this point.
					sExtraCSV = String.Format("{0}wp_loadextra.csv", sLocalDir);
					if (CSYS.iFileExist(sExtraCSV)==1)
						CSYS.iDeleteFile(sExtraCSV);
				}

				// Interactive 3D plots check the DH.3D_MAP output, adding a map extension when it
				// has none, and ask before overwriting an existing file; any answer but Yes
				// cancels.
				if (CSYS.iInteractive()!=0 && iPlotType==4)
				{
                    // Check current output for 3D plots
                    string sMap=string.Empty; 
					CSYS.GtString(_n("DH"),_n("3D_MAP"), ref sMap);
                    string strExt = Path.GetExtension(sMap);
                    if (String.IsNullOrEmpty(strExt))
                        sMap += _(".map");
                    if (File.Exists(sMap))
                    {
                        string strMessage = String.Format(_("Overwrite the \"{0}\" file?"), sMap);
                        DialogResult result = MessageBox.Show(strMessage, _("File Exists"),
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                            CSYS.Cancel();
                    }
				}			

				// The translated strings are produced here and passed in, because the static Plot
				// method has no instance to translate with.
				string temp = _("Shapefile Output");
				string msg = _("No Shapefiles created for loading.");

				Plot(Drill, sJob, iJobType, iPlotType, strView, bPlotHolesOnSection,
					iIsESRI, sExtraCSV, sTag, temp, msg);
			}
			catch (Exception e)
			{
				if (e.Message.Length > 0)
				{
					// Messages starting with "Warning" are shown as a warning box and then cancel;
					// other non-empty messages abort, and empty ones end Run quietly.
					if (e.Message.StartsWith("Warning"))
					{
                        MessageBox.Show(e.Message, _("Straight Section Map"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
						CSYS.Cancel();
					}
					else
						CSYS.Abort(e.Message);
				}
			}
		}

		/// <summary>
		/// Returns false, without touching the map, for a 3D view in interactive mode. Otherwise it
		/// locks the map and returns false when there is no *data view or that view is a section,
		/// 3D or geographic; messages appear only when displayErrors is set.
		/// </summary>
		private bool isPlanMap(CEMAP emap, string title, bool displayErrors)
		{
			// This function should be in the API. Works in both interactive and non-interactive modes
			if (CSYS.iInteractive() == 1 && emap.iIs3DView() == 1)
				return false;

			// Each early return still passes through the finally blocks, so the view is disposed
			// and the map unlocked.
			CMAP map = emap.Lock();
			try
			{
				if (map.iExistView("*data") == 0)
					return false;

				CMVIEW v = CMVIEW.Create(map, _n("*Data"), (int)(eMVIEWHandleType.MVIEW_HANDLE_READ));
				try
				{
					if (v.iIsSection() == 1)
					{
						if (displayErrors)
							CSYS.DisplayMessage(title, _("The current data view of the specified map is a section view."));
						return false;
					}
					if (v.iIsView3D() == 1)
					{
						if (displayErrors)
							CSYS.DisplayMessage(title, _("The current data view of the specified map is 3D view."));
						return false;
					}
					using (CIPJ ipj = CIPJ.Create())
					{
						v.GetIPJ(ipj);
						if (ipj.iIsGeographic() == 1)
						{
							if (displayErrors)
							{
								String sText = _("The map data view uses a geographic coordinate system and cannot be used to define locations. Use an unprojected map or a map with a valid projection to define locations.");
								CSYS.DisplayMessage(title, sText);
							}
							return false;
						}
					}
				}
				finally
				{
					v.Dispose();
				}
			}
			finally
			{
				emap.UnLock();
			}

			return true;
		}

		/// <summary>
		/// Finds a usable plan map in this order: the file named in DH.PLANMAP, then the current
		/// map, then, interactively, a file prompt repeated until a valid map is chosen or the
		/// prompt is cancelled. It returns null and an empty name when nothing qualifies.
		/// </summary>
		private CEMAP GetPlanMap(string title, out string sPlanMap)
		{
			CEMAP emap = null;
			sPlanMap = string.Empty;

			try
			{
				CSYS.GtString("DH", "PLANMAP", ref sPlanMap);
				if (!string.IsNullOrEmpty(sPlanMap) && File.Exists(sPlanMap))
				{
					// Remembers whether the map was already open, so only maps loaded just for
					// this check are unloaded again.
					bool bWasLoaded = CEMAP.iLoaded(sPlanMap) == 1;
					emap = CEMAP.Load(sPlanMap);
					emap.IGetName(ref sPlanMap);
					if (this.isPlanMap(emap, title, false))
					{
						return emap;
					}

					if (!bWasLoaded)
					{
						CEMAP.UnLoad(sPlanMap);
					}
				}

				string strMap;
				if (CEMAP.iHaveCurrent() == 1)
				{
					emap = CEMAP.Current();
					strMap = string.Empty;
					emap.IGetName(ref strMap);
					// A current map with the same name as the remembered one has just been checked
					// and rejected, so it is not tested again.
					if (!strMap.Equals(sPlanMap))
					{
						if (this.isPlanMap(emap, title, false))
						{
							sPlanMap = strMap;
							return emap;
						}
					}
				}

				if (CSYS.iInteractive() == 1)
				{
					for (; ; )
					{
						// A return of 1 from the file form is treated as cancel and yields null.
						if (CGUI.IiGenFileForm(title, null, 8, sPlanMap, ref sPlanMap, 0, 0)==1)
						{
							emap = null;
							break;
						}

						bool bWasLoaded = CEMAP.iLoaded(sPlanMap) == 1;
						emap = CEMAP.Load(sPlanMap);

						if (this.isPlanMap(emap, title, true))
							break;

						if (!bWasLoaded)
						{
							CEMAP.UnLoad(sPlanMap);
						}
						// The name is cleared after a rejected file, so the next prompt opens
						// without a default.
						sPlanMap = string.Empty;
						emap = null;
					}
				}
				else
				{
					sPlanMap = string.Empty;
					emap = null;
				}
			}
			finally
			{
				// Whatever map is returned becomes current, and a minimized window is restored in
				// interactive mode.
				if (emap != null)
				{
					emap.MakeCurrent();
					if (CSYS.iInteractive() == 1 && emap.iGetWindowState() == (int)eGS_WINDOW_STATE.GS_WINDOW_STATE_MINIMIZED)
						emap.SetWindowState((int)eGS_WINDOW_STATE.GS_WINDOW_STATE_NORMAL);
				}
			}
			return emap;
		}

		/// <summary>
		/// Static, so it can plot with any prepared CDH and committed job. It draws either into the
		/// given section view or through Wholeplot. Under ESRI it then reopens the job to read the
		/// DH.ESRI_* settings and loads each produced map.
		/// </summary>
		public static void Plot(CDH Drill, string sJob, int iJobType, int iPlotType, string strView, bool bPlotHolesOnSection,
			int iIsESRI, string sExtraCSV, string sTag, string shpMsgTitle, string shpMsgText)
		{
			CSYS.Progress(1);
			if (bPlotHolesOnSection)
			{
				Drill.PlotHolesOnSection(sJob, iPlotType, strView);
			}
			else
			{
				Drill.Wholeplot(sJob, iPlotType);
			}

			/* for ESRI: Extra magic to load maps and shapefiles automatically */
			if (iIsESRI == 1)
			{
				// Reopening the job reloads its settings, so the DH.ESRI_* reads below reflect the
				// plotted job.
				Drill.OpenJob(sJob, iJobType);

				/* Map Definition */
				int iLoad = 0;
				int iShapes = 0;

				if (iPlotType == 1)
				{
					iLoad = CSYS.iGetInt("DH", "ESRI_MAP_SECT_OUTPUT");
					iShapes = CSYS.iGetInt("DH", "ESRI_SHP_SECT_OUTPUT");
				}
				else if (iPlotType == 5)
				{
					iLoad = CSYS.iGetInt("DH", "ESRI_MAP_SSECT_OUTPUT");
					iShapes = CSYS.iGetInt("DH", "ESRI_SHP_SSECT_OUTPUT");
				}
				else if (iPlotType == 0)
				{
					iLoad = CSYS.iGetInt("DH", "ESRI_MAP_PLAN_OUTPUT");
					iShapes = CSYS.iGetInt("DH", "ESRI_SHP_PLAN_OUTPUT");
				}
				else if (iPlotType == 6 || iPlotType == 2)
				{
					iLoad = 1;
					iShapes = 0;
				}
				// Any value other than 1, including a dummy, is treated as 0.
				if (iLoad != 1)
					iLoad = 0;
				if (iShapes != 1)
					iShapes = 0;

				// For plot types with a layer-tag setting, the caller's sTag is replaced by that
				// setting.
				if (iPlotType == 1)
					CSYS.GtString("DH", "ESRI_MAP_SECT_LAYER_TAG", ref sTag);
				else if (iPlotType == 5)
					CSYS.GtString("DH", "ESRI_MAP_SSECT_LAYER_TAG", ref sTag);
				else if (iPlotType == 0)
					CSYS.GtString("DH", "ESRI_MAP_PLAN_LAYER_TAG", ref sTag);
				else if (iPlotType == 4)
					CSYS.GtString("DH", "ESRI_MAP_3D_LAYER_TAG", ref sTag);
				else if (iPlotType == 2)
					CSYS.GtString("DH", "ESRI_MAP_STRIP_LAYER_TAG", ref sTag);
				else if (iPlotType == 6)
					CSYS.GtString("DH", "ESRI_MAP_FENCE_LAYER_TAG", ref sTag);

				int iAdd = 0;
				if (iPlotType == 1)
					iAdd = CSYS.iGetInt("DH", "ESRI_SECT_CURRENT_FRAME");
				else if (iPlotType == 5)
					iAdd = CSYS.iGetInt("DH", "ESRI_SSECT_CURRENT_FRAME");
				else if (iPlotType == 0)
					iAdd = CSYS.iGetInt("DH", "ESRI_PLAN_CURRENT_FRAME");
				else if (iPlotType == 2)
					iAdd = CSYS.iGetInt("DH", "ESRI_STRIP_CURRENT_FRAME");
				else if (iPlotType == 6)
					iAdd = CSYS.iGetInt("DH", "ESRI_FENCE_CURRENT_FRAME");

				// Maps go into the current frame only when the frame setting is set and non-zero.
				bool bAdd = (iAdd != CONSTANTS.iDUMMY && iAdd != 0);

				/* Load shapefiles */
				int iFlag = 1;
				if (iPlotType == 1)
					iFlag = CSYS.iGetInt("DH", "ESRI_SHP_SECT_LOAD");
				else if (iPlotType == 5)
					iFlag = CSYS.iGetInt("DH", "ESRI_SHP_SSECT_LOAD");
				else if (iPlotType == 0)
					iFlag = CSYS.iGetInt("DH", "ESRI_SHP_PLAN_LOAD");
				else if (iPlotType == 2)
					iFlag = CSYS.iGetInt("DH", "ESRI_SHP_STRIP_LOAD");
				else if (iPlotType == 6)
					iFlag = CSYS.iGetInt("DH", "ESRI_SHP_SECT_LOAD");
				bool bLoadShapes = (iFlag != 0);

				// Each map from the drill project is copied into its own temporary folder under
				// its map name and loaded from there, and the folder is removed afterwards.
				if (iPlotType != 4)  /* Load standard maps */
				{
					int nMap = Drill.GetNumMaps();
					for (int i = 0; i < nMap; i++)
					{
						CMAP cMap = Drill.GetMap(i);
						if (cMap != null)
						{
							CMAP cDupMap = null;

							try
							{
								string strTag = string.Empty;
								cMap.IGetMapName(ref strTag);

								// GetTempFileName creates an empty file with a unique name;
								// deleting it and creating a directory at that path gives a unique
								// folder.
								String tempdir = System.IO.Path.GetTempFileName();
								if (System.IO.File.Exists(tempdir))
								{
									System.IO.File.Delete(tempdir);
								}

								System.IO.Directory.CreateDirectory(tempdir);
								string mapFile = System.IO.Path.Combine(tempdir, strTag);

								cDupMap = CMAP.Create(mapFile, 1);

								cMap.DupMap(cDupMap, 1);  /* Duplicate it */
								cDupMap.SetMapName(strTag);

								// The duplicate is disposed before loading so its handle is
								// released first.
								cDupMap.Dispose();
								cDupMap = null;

								// iFlag is reused here as the tag-is-prefix flag; the
								// shapefile-load choice is already kept in bLoadShapes.
								iFlag = CSYS.iGetInt("DH", "ESRI_MAP_TAG_IS_PREFIX");

								if (bAdd)  /* Add to current map */
								{
									// The base options gain 4096 when the tag is a prefix and 512
									// when maps are not loaded; with both, 386|4096|512 gives
									// 4994.
									int iLoadOptions = 386;
									if (iFlag != 0)
										iLoadOptions |= 4096;
									if (iLoad == 0)
										iLoadOptions |= 512;

									// A present extra CSV always goes along with the load. Without
									// it, a run that loads no map but wants shapes only shows the
									// no-shapefiles message; otherwise the map is loaded without
									// the CSV.
									if (CSYS.iFileExist(sExtraCSV) == 1)
										CARCMAP.iLoadMAP(mapFile, sExtraCSV, sTag, iLoadOptions);
									else if ((iLoad == 0) && (bLoadShapes == true))
										CSYS.DisplayMessage(shpMsgTitle, shpMsgText);
									else
										CARCMAP.iLoadMAP(mapFile, "", sTag, iLoadOptions);
								}
								else /* New, separate map */
								{
									if (CSYS.iFileExist(sExtraCSV) == 1)
										CARCMAP.LoadMap(mapFile, string.Empty, sExtraCSV, sTag, 0, 0,
														(iFlag == 0) ? (int)CONSTANTS.FALSE : (int)CONSTANTS.TRUE);
									else if ((iLoad == 0) && (bLoadShapes == true))
										CSYS.DisplayMessage(shpMsgTitle, shpMsgText);
									else
										CARCMAP.LoadMap(mapFile, string.Empty, string.Empty, sTag, 0, 0,
														(iFlag == 0) ? (int)CONSTANTS.FALSE : (int)CONSTANTS.TRUE);
								}

								Directory.Delete(tempdir, true);
							}
							finally
							{
								// Disposes the duplicate only when an exception left it open.
								if (cDupMap != null)
									cDupMap.Dispose();
							}
						}
					} /* Next standard map */
				} /* Done standard maps */
			}

			// Interactive finish: for an ESRI 3D plot the current map is unloaded, loaded into
			// ArcMap with its 3D DrillHoles view, and its file deleted. A non-ESRI 3D plot
			// activates that view, and other non-ESRI plots just make the map current.
			if (CSYS.iInteractive() == 1)
			{
				CEMAP ecur = CEMAP.CurrentIfExists();
				if (ecur != null)
				{
					if (iPlotType == (int)ePLOT_TYPE.PLOT_3D)
					{
						if (iIsESRI == 1)
						{
							/* Clear map from memory and reload - not done in GetWholeplot() */
							string strMapTag = string.Empty;
							ecur.IGetName(ref strMapTag);
							CEMAP.UnLoad(strMapTag);
							CARCMAP.LoadMap(strMapTag,
											"3D DrillHoles", string.Empty, sTag,
											0, CONSTANTS.TRUE, CONSTANTS.FALSE);
							CSYS.iDeleteFile(strMapTag);

						}
						else
						{
							ecur.MakeCurrent();

							if (CSYS.iInteractive() == 1)
								ecur.ActivateView("3D DrillHoles");
						}
					}
					else
					{
						if (iIsESRI == 0)  /* Not needed because of above */
							ecur.MakeCurrent();
					}
				}
			}

			CSYS.Progress(0);
		}

		/// <summary>
		/// Lists the map's section views alphabetically and keeps only crooked ones. Any exception
		/// is swallowed and the list is returned as it stands, which can be null or only partly
		/// filtered.
		/// </summary>
		private CLST GetCrookedSectionViewLST(CMAP hMAP)
		{
			CLST clstViews = null;

			CMVIEW view = null;
			
			CIPJ ipj = null;

			try
			{
				clstViews = CLST.Create((int)eLST_TYPE.DIMENSION_1 | (int)eLST_TYPE.SORT_ALPHABETICAL);
				hMAP.ViewListEx(clstViews, (int)eMAP_VIEW_TYPE.MAP_VIEW_TYPE_SECTIONS);
				ipj = CIPJ.Create();

				int numViews = clstViews.iSize();
				// Walking backwards lets DelItem(i) remove an entry without shifting the items
				// still to be checked.
				for (int i = numViews - 1; i >= 0; i--)
				{
					string viewName = string.Empty;
					clstViews.GtItem(0, i, ref viewName);
					// One view handle is reused: the previous one is disposed before the next is
					// created, and the last in the finally block.
					if (view != null)
						view.Dispose();
					view = CMVIEW.Create(hMAP, viewName, (int)eMVIEWHandleType.MVIEW_HANDLE_READ);
					view.GetIPJ(ipj);

					if (ipj.iGetOrientation() != (int)eIPJ_ORIENTATION.IPJ_ORIENTATION_CROOKED_SECTION)
						clstViews.DelItem(i);

				} // Next View

			}
			catch { }
			finally
			{
				if (view != null)
					view.Dispose();

				if (ipj != null)
					ipj.Dispose();
			}

			return clstViews;
		} // End GetCrookedSectionViewLST()

		/// <summary>
		/// Needs a current map. The view name comes from the current view interactively, where it
		/// is also saved to DRILLHOLEPLOT.VIEWNAME, and from that parameter in batch mode, where an
		/// empty value aborts.
		/// </summary>
		private int GetPlotTypeFromCurrentSectionView()
		{
			// default to plot section
			int returnPlotType = (int)ePLOT_TYPE.PLOT_SECTION;

			CEMAP hEMap = CEMAP.Current();

			string strView = string.Empty;
			if (CSYS.iInteractive() == 1)
			{
				hEMap.IGetCurrentView(ref strView);
				CSYS.SetString("DRILLHOLEPLOT", "VIEWNAME", strView);
			}
			else
			{
				CSYS.GtString("DRILLHOLEPLOT", "VIEWNAME", ref strView);
				if (string.IsNullOrEmpty(strView))
				{
					CSYS.Abort(_n("You must set the \"DRILLHOLEPLOT.VIEWNAME\" parameter in non-interactive mode"));
				}
			}

			int orientation = 0;
			CMAP hMapTemp = null;
			try
			{
				hMapTemp = hEMap.Lock();

				using (CMVIEW hView = CMVIEW.Create(hMapTemp, strView, (int)eMVIEWHandleType.MVIEW_HANDLE_READ))
				{
					using (CIPJ ipj = CIPJ.Create())
					{
						hView.GetIPJ(ipj);
						orientation = ipj.iGetOrientation();
					}
				}
			}
			finally
			{
				// Unlocks only when the lock was taken, so a failed Lock does not lead to an
				// unmatched UnLock.
				if (hMapTemp != null)
				{
					hEMap.UnLock();
				}
			}

			// Only the crooked-section orientation changes the result; every other orientation
			// keeps the section plot type.
			if (orientation == (int)eIPJ_ORIENTATION.IPJ_ORIENTATION_CROOKED_SECTION)
				returnPlotType = (int)ePLOT_TYPE.PLOT_CROOKED_SECTION;

			return returnPlotType;
		} // End GetPlotTypeFromCurrentSectionView()
	}
}
