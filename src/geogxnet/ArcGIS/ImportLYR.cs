/*
 * Shows a dialog for adding an ArcGIS layer file to a map, either to the current map or to a new
 * map built from the layer's extents. Run calls InitializeForm, then either shows the dialog or,
 * when not interactive, loads the ARCGIS_ADDLYR INI values into the controls. The parameterless
 * Execute then works out the inputs and hands them to the full Execute, which creates the data
 * link, sets up a new map if one is needed, and draws the layer as a group in the data view.
 * ImportLYRFromDAP skips the dialog and calls the full Execute directly. The m_bArcGIS and m_b3D
 * flags, set in InitializeForm, hide the map and scale controls and make the layer go to the
 * current map.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.ArcGIS
{
///<summary>
/// Dialog for importing an ArcGIS layer (LYR) file into a current or new map
/// </summary>
	[Translation("core", "GX/ArcGIS")]
	public class ImportLYR: BaseForm
	{
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.ButtonControl btnCancel;
		private Ixritra.GX.Controls.ButtonControl btnOK;
		private Ixritra.GX.Controls.FileEditControl m_FEditLYR;
		private Ixritra.GX.Controls.LabelControl m_lblLYR;
		private Ixritra.GX.Controls.ComboBoxControl m_cmbEditCurrent;
		private Ixritra.GX.Controls.LabelControl m_lblInterp;
		private Ixritra.GX.Controls.LabelControl m_lblScale;
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.EditRealControl m_RealControlScale;
		private Ixritra.GX.Controls.INI ini;
		/// <summary>
		/// Set in InitializeForm; when true, Execute ignores the scale control and always targets
		/// the current map.
		/// </summary>
		private bool m_bArcGIS;
		/// <summary>
		/// True only when running interactively with a current map that is a 3D view; like
		/// m_bArcGIS, it forces the current map.
		/// </summary>
		private bool m_b3D;

		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLYR));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.m_RealControlScale = new Ixritra.GX.Controls.EditRealControl();
            this.m_FEditLYR = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbEditCurrent = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblLYR = new Ixritra.GX.Controls.LabelControl();
            this.m_lblInterp = new Ixritra.GX.Controls.LabelControl();
            this.m_lblScale = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_RealControlScale
            // 
            resources.ApplyResources(this.m_RealControlScale, "m_RealControlScale");
            this.m_RealControlScale.ErrorProviderBuddy = null;
            this.m_RealControlScale.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BothFamilies;
            this.m_RealControlScale.INIComponent = null;
            this.m_RealControlScale.MaximumLength = 32767;
            this.m_RealControlScale.MinimumValue = 0D;
            this.m_RealControlScale.MinimumValueInclusive = false;
            this.m_RealControlScale.Name = "m_RealControlScale";
            this.m_RealControlScale.Required = false;
            this.m_RealControlScale.Value = -1E+32D;
            // 
            // m_FEditLYR
            // 
            resources.ApplyResources(this.m_FEditLYR, "m_FEditLYR");
            this.m_FEditLYR.BrowseListItems = null;
            this.m_FEditLYR.ErrorProviderBuddy = null;
            this.m_FEditLYR.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraLAYER};
            this.m_FEditLYR.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BothFamilies;
            this.m_FEditLYR.INIComponent = null;
            this.m_FEditLYR.Name = "m_FEditLYR";
            this.m_FEditLYR.RequiredFileExtension = "";
            // 
            // m_cmbEditCurrent
            // 
            resources.ApplyResources(this.m_cmbEditCurrent, "m_cmbEditCurrent");
            this.m_cmbEditCurrent.DataSource = null;
            this.m_cmbEditCurrent.DefaultValue = "New Map";
            this.m_cmbEditCurrent.ErrorProviderBuddy = null;
            this.m_cmbEditCurrent.Force = true;
            this.m_cmbEditCurrent.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BothFamilies;
            this.m_cmbEditCurrent.INIComponent = null;
            this.m_cmbEditCurrent.Name = "m_cmbEditCurrent";
            this.m_cmbEditCurrent.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.m_cmbEditCurrent.SelectedValueChanged += new System.EventHandler(this.m_cmbEditCurrent_SelectedValueChanged);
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
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_lblLYR
            // 
            this.m_lblLYR.BuddyControl = this.m_FEditLYR;
            resources.ApplyResources(this.m_lblLYR, "m_lblLYR");
            this.m_lblLYR.Name = "m_lblLYR";
            // 
            // m_lblInterp
            // 
            this.m_lblInterp.BuddyControl = this.m_cmbEditCurrent;
            resources.ApplyResources(this.m_lblInterp, "m_lblInterp");
            this.m_lblInterp.Name = "m_lblInterp";
            // 
            // m_lblScale
            // 
            this.m_lblScale.BuddyControl = this.m_RealControlScale;
            resources.ApplyResources(this.m_lblScale, "m_lblScale");
            this.m_lblScale.Name = "m_lblScale";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.btnOK);
            this.m_panelButtons.Controls.Add(this.btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ARCGIS_ADDLYR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.m_RealControlScale;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SCALE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.m_FEditLYR;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LYR";
            stringParameter2.BuddyControl = this.m_cmbEditCurrent;
            stringParameter2.DefaultValue = "0";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CURRENT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // ImportLYR
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.m_RealControlScale);
            this.Controls.Add(this.m_lblScale);
            this.Controls.Add(this.m_cmbEditCurrent);
            this.Controls.Add(this.m_lblInterp);
            this.Controls.Add(this.m_lblLYR);
            this.Controls.Add(this.m_FEditLYR);
            this.HelpTopicID = "geogxnet.Ixritra_GX_ArcGIS_AddLYR";
            this.Name = "ImportLYR";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// The only public constructor for our new form
		/// </summary>
		public ImportLYR()
		{
			// Builds the controls only; Run calls InitializeForm separately.
			InitializeComponent();
		}

        /// <summary>
        /// Alternate consrucutor with parameters
        /// </summary>
        /// <param name="pGeo"></param>
        public ImportLYR(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }
		
		///<summary>
		/// Clean up any resources 
		///</summary>
		protected override void Dispose(bool disposing )
		{
			// components owns the INI component created in InitializeComponent.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs after the form's constructor, translates and sets up the controls
		/// </summary>
		protected override void InitializeForm()
		{
            // Need GOXXXX license for ArcGIS version
		    ArcGISVersionUtil.EnsureLicensedArcGISProductForGX();

			// Paired with EndGrowFormDuringTranslation at the end of this method, so both branches
			// below run between the two calls.
			StartGrowFormDuringTranslation();

			this.TranslateControls();
			
			base.InitializeForm();

            m_bArcGIS = GXUtilities.bIsArcGIS();
            m_b3D = false;
            // m_b3D stays false unless the session is interactive and a current map exists.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
                if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 1)
                {
                    Ixritra.Desktop.GXNet.CEMAP myMap = Ixritra.Desktop.GXNet.CEMAP.Current();
                    m_b3D = myMap.iIs3DView() == 1;
                }
            }

            if (m_bArcGIS || m_b3D)
            {
                // Shrinks the form by the gap between the combo box and the button panel, less 7,
                // to remove the hidden rows. For example, a panel at 120 and a combo at 60 take 53
                // off the height.
                this.Height -= (m_panelButtons.Top - (m_cmbEditCurrent.Top + 7));
                m_lblScale.Visible = false;
                m_RealControlScale.Visible = false;
                m_lblInterp.Visible = false;
                m_cmbEditCurrent.Visible = false;
            }
            else
            {

                // The values "1" (current map) and "0" (new map) are the strings that Execute and
                // the SelectedValueChanged handler compare against. The INI default for CURRENT is
                // "0".
                GeoEngine.Core.GXNet.CLST myLST = GeoEngine.Core.GXNet.CLST.Create(128);
                myLST.AddItem(_("Current Map"), "1");
                myLST.AddItem(_("New Map"), "0");
                m_cmbEditCurrent.Init(myLST, 1);
            }
            EndGrowFormDuringTranslation();
		}


		[GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
		{
			// Stays true when not interactive, so Execute runs with the values that
			// RefreshControls loaded from the INI.
			bool exitOK = true;

			// Load and show form. Input user data or allow to be changed if running interactively
			try
			{
				InitializeForm();

				if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
				{
					// Pump windows messages until dialog unloads else we just return
					DialogResult result = ShowDialog();
					exitOK = (DialogResult.OK == result);
				}
                else
                {
                    //INI Parameters from GROUPNAME and Sync to control as below
                    ini.RefreshControls();
                }
			}
			catch (ApplicationException xa)
			{
				// An ApplicationException with an empty message is treated as a quiet cancel:
				// exitOK becomes false and Execute is skipped.
				if (xa.Message.Length > 0)
					GeoEngine.Core.GXNet.CSYS.Abort(xa.Message);
				else
					exitOK = false;

			}
			catch (Exception xa)
			{
				GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(xa.Message));
			}

			if (exitOK)
			{
				// Apply Data changes to OASIS Montaj
				try
				{
					// Exceptions with an empty message are swallowed here; only non-empty messages
					// abort.
					Execute();
				}
				catch (Exception xa)
				{
					if (xa.Message.Length > 0)
						GeoEngine.Core.GXNet.CSYS.Abort(xa.Message);
				}
			}
		}

		private void Execute()
		{
			string strMsg = string.Empty;
			// Validates again here because btnOK_Click, which also validates, only runs on the
			// interactive path.
			if (!bValidateDialog(ref strMsg, false))
				GeoEngine.Core.GXNet.CSYS.Abort(strMsg);

			string lyrFile = m_FEditLYR.strFilePath();
            // The -1E+32 value matches the default of the scale control and of the SCALE INI
            // parameter.
            double dScale = m_bArcGIS ? (-1E+32D) : (m_RealControlScale.dGetValue());
            // "1" is the Current Map value from the list built in InitializeForm.
            bool bCurrent = m_bArcGIS || m_b3D || (m_cmbEditCurrent.strGetValue().Equals("1"));
			
			// Create a new map file
			string mapFile = string.Empty;
			// A non-empty MAP setting in the ARCGIS_ADDLYR group is used as it is, with no
			// uniqueness check.
			GeoEngine.Core.GXNet.CSYS.GtString("ARCGIS_ADDLYR", "MAP", ref mapFile);
            if (!bCurrent && mapFile.Length == 0)
			{
				// Use the layer file name to createa unique map name
				int i = 1;
				// Only the bare file name is used, so the check is made against the working
				// directory. For example, C:\data\roads.lyr gives roads.map, then roads_2.map and
				// roads_3.map while those names exist.
				mapFile = String.Format("{0}.map", Path.GetFileNameWithoutExtension(m_FEditLYR.strFilePath()));
				while (File.Exists(mapFile))
				{
					i++;
					mapFile = String.Format("{0}_{1}.map", Path.GetFileNameWithoutExtension(m_FEditLYR.strFilePath()), i);
				}
			}

			// Create a group name
			string groupName = string.Empty;
			// Without a dialog the GROUPNAME setting is required; interactively the layer's file
			// name becomes the group name.
			if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)
			{
				GeoEngine.Core.GXNet.CSYS.GtString("ARCGIS_ADDLYR", "GROUPNAME", ref groupName);
				if (groupName.Length == 0)
					GeoEngine.Core.GXNet.CSYS.Abort(_("Group name not specified"));
			}
			else
				groupName = Path.GetFileNameWithoutExtension(lyrFile);

			// bTmp is false, so the data link is built from the layer file; the group is visible
			// with transparency 1.
			Execute(lyrFile, false, bCurrent, mapFile, groupName, dScale, true /* bVisible */, 1 /* dTrans */);
		}

		private void Execute(string strLYR, bool bTmp, bool bCurrent, string strMap, string strGroup, double dScale, bool bVisible, double dTrans)
		{
			Ixritra.Desktop.GXNet.CEMAP map = null;
			CMAP lockMap = null;
			CMVIEW mapView = null;
			CIPJ cIPJ = null;
			CDATALINKD cLDATALINKD = null;

            try
            {
                GeoEngine.Core.GXNet.CSYS.Progress(1);
                GeoEngine.Core.GXNet.CSYS.ProgName(_("Loading LYR..."), 2); // Waiting

                // Generate an Oasis LYR
                string strLAYER = Path.ChangeExtension(strLYR, TranslateForm._n("geolyr"));
                if (File.Exists(strLAYER))
                    File.Delete(strLAYER);
                if (!bTmp)
                    cLDATALINKD = CDATALINKD.CreateArcLYR(strLYR);                // Definition
                else
                    cLDATALINKD = CDATALINKD.CreateArcLYRFromTMP(strLYR);         // Definition

                // No map to add to, create one from the extents of the layer
                if (!bCurrent)
                {
                    double minX = 0, maxX = 0, minY = 0, maxY = 0;
                    string xStr = "", yStr = "", xxStr = "", yyStr = "";

                    // Get the extents
                    cIPJ = CIPJ.Create();
                    cLDATALINKD.GetIPJ(cIPJ);
                    cLDATALINKD.GetExtents(ref minX, ref maxX, ref minY, ref maxY);

                    // Enlarge the box by 1%
                    double xIncrement = maxX - minX;
                    // Worked example: minX 1000 and maxX 2000 give an increment of 1000, so the
                    // range becomes 990 to 2010.
                    double yIncrement = maxY - minY;
                    minX -= xIncrement * 0.01; maxX += xIncrement * 0.01;
                    minY -= yIncrement * 0.01; maxY += yIncrement * 0.01;

                    if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
                    {
                        // Only in an interactive session does the user get a warning and the
                        // coordinate system wizard; a wizard result of 1 cancels the whole
                        // operation.
                        if (cIPJ.iSourceType() == 4) // unknown datum
                        {
                            MessageBox.Show(_("The LYR does not contain a defined coordinate system. Please specify one to assign to the new view or leave as unknown."), _("Unknown Coordinate System Warning"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            int res = CGUI.iCoordSysWizard(cIPJ, 1, 0, _("LYR file"), strLYR);
                            if (res == 1)
                                GeoEngine.Core.GXNet.CSYS.Cancel();
                        }
                    }
                    // A known projection is written to _xyrange.ipj through the system file
                    // handle; otherwise any existing copy of that file is deleted so none is left
                    // behind.
                    CSBF v = CSBF.hGetSYS();
                    if (cIPJ.iSourceType() != 4) // unknown datum
                    {
                        CBF cbf = CBF.CreateSBF(v, "_xyrange.ipj", 1); // _xyrange.ipj
                        cIPJ.Serial(cbf);
                        cbf.Dispose();
                    }
                    else if (v.iExistFile("_xyrange.ipj") != 0) // _xyrange.ipj
                        v.DelFile("_xyrange.ipj"); // _xyrange.ipj
                    v.Dispose();

                    //Save XYRange to INI file
                    GeoEngine.Core.GXNet.CSTR.IFormatR(minX, ref xStr, 14, 8);
                    // The padded extents go under XYRANGE, and the map name and scale under
                    // DEFMAP, before defmap.gx runs.
                    GeoEngine.Core.GXNet.CSTR.IFormatR(minY, ref yStr, 14, 8);
                    GeoEngine.Core.GXNet.CSTR.IFormatR(maxX, ref xxStr, 14, 8);
                    GeoEngine.Core.GXNet.CSTR.IFormatR(maxY, ref yyStr, 14, 8);

                    GeoEngine.Core.GXNet.CSYS.SetString("XYRANGE", "MIN_X", xStr);          // XYRANGE, MIN_X 
                    GeoEngine.Core.GXNet.CSYS.SetString("XYRANGE", "MIN_Y", yStr);       // XYRANGE, MIN_Y
                    GeoEngine.Core.GXNet.CSYS.SetString("XYRANGE", "MAX_X", xxStr);          // XYRANGE, MAX_X
                    GeoEngine.Core.GXNet.CSYS.SetString("XYRANGE", "MAX_Y", yyStr);       // XYRANGE, MAX_Y

                    GeoEngine.Core.GXNet.CSYS.SetString("DEFMAP", "MAP", strMap);      // DEFMAP, MAP
                    GeoEngine.Core.GXNet.CSYS.SetReal("DEFMAP", "MAPSCALE", dScale);  // DEFMAP, MAPSCALE

                    // Create a new map view
                    // Unload map view if it exists
                    if (Ixritra.Desktop.GXNet.CEMAP.iLoaded(strMap) != 0)
                        Ixritra.Desktop.GXNet.CEMAP.UnLoad(strMap);

                    // Delete the map if it exists
                    GeoEngine.Core.GXNet.CSYS.iDeleteFile(strMap);

                    // A non-zero return from defmap.gx is treated as a cancel.
                    if (GeoEngine.Core.GXNet.CSYS.iRunGX(this, "defmap.gx") != 0) // user pressed cancel
                        GeoEngine.Core.GXNet.CSYS.Cancel();

                    // Clears the DEFMAP MAP setting once the map has been created.
                    GeoEngine.Core.GXNet.CSYS.SetString("DEFMAP", "MAP", "");
                }

                // Load the current map 
                if (!bCurrent)
                    Ixritra.Desktop.GXNet.CEMAP.Load(strMap);

                // Get the current map
                map = Ixritra.Desktop.GXNet.CEMAP.Current();

                // The finally block unlocks only if this call succeeded and lockMap was set.
                lockMap = map.Lock();
                // Get data view
                mapView = CMVIEW.Create(lockMap, "*data", 2);
                // Make group name
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)
                {
                    // Without a dialog, an existing group with the same name is deleted so a rerun
                    // replaces it. Interactively the existing group is kept, and the name from
                    // IGenNewGroupName is saved to GROUPNAME.
                    if (mapView.iExistGroup(strGroup) != 0)
                        mapView.DeleteGroup(strGroup);
                }
                mapView.IGenNewGroupName(strGroup, ref strGroup);
                //save unique group name

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                    GeoEngine.Core.GXNet.CSYS.SetString("ARCGIS_ADDLYR", "GROUPNAME", strGroup);

                // Set drawing to clipped window mode
                mapView.GroupClipMode(1);

                // Draw Data 
                mapView.DATALINKD(cLDATALINKD, strGroup);

                // Unmark all groups
                mapView.MarkAllGroups(0);

                // Mark group 
                mapView.MarkGroup(strGroup, 1);

                // Visibility & Transparency
                if (!bVisible)
                    mapView.HideMarkedGroups(1);

                // The transparency is applied even when the group is visible; callers in this file
                // pass 1.
                mapView.SetGroupTransparency(strGroup, dTrans);
                mapView.Dispose();
                // Set to null so the finally block does not dispose the view a second time.
                mapView = null;


                // Commit it to disk
                if (!bCurrent)
                    lockMap.Commit();

            }
            finally
            {
                // Runs whether or not a step above throws: it stops the progress display and
                // releases the projection, the data link, the view and the map.
                GeoEngine.Core.GXNet.CSYS.Progress(0);

                if (cIPJ != null)
                    cIPJ.Dispose();
                if (cLDATALINKD != null)
                    cLDATALINKD.Dispose();

                if (mapView != null) mapView.Dispose();
                if (map != null) // close the map view
                {
                    if (lockMap != null)
                        map.UnLock();
                    map.Dispose();
                    map = null;
                }
            }
		}
        
        /// <summary>
        /// Adds a layer without showing the dialog. bTmp is true, so the data link comes from
        /// CreateArcLYRFromTMP.
        /// </summary>
        public static void ImportLYRFromDAP(string strLYR, bool openInNewMap)
        {
            string MapView = Path.GetFileNameWithoutExtension(strLYR);
            // The current map is used only when openInNewMap is false and a current map exists;
            // otherwise a new map is created.
            if (!openInNewMap && Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
            {
                ImportLYR dlg = new ImportLYR();

                dlg.Execute(strLYR, true, true, "", MapView, -1E+32D, true, 1);
            }
                // Create a new map
            else
            {
                // Create a conforming map name
                int i = 1;
                string strMapView = MapView;
                // Invalid file-name characters become '_' in the map name only, so "a:b" gives
                // a_b.map, while the group keeps the original name.
                foreach (char c in Path.GetInvalidFileNameChars())
                    strMapView = strMapView.Replace(c, '_');

                // Unlike the dialog path, the new map is placed in the layer file's directory,
                // with the same _2, _3 numbering.
                string mapFile = Path.Combine(Path.GetDirectoryName(strLYR), String.Format("{0}.map", strMapView));
                while (File.Exists(mapFile))
                {
                    i++;
                    mapFile = Path.Combine(Path.GetDirectoryName(strLYR), String.Format("{0}_{1}.map", strMapView, i));
                }
                
                ImportLYR dlg = new ImportLYR();
                dlg.Execute(strLYR, true, false, mapFile, MapView, -1E+32D, true, 1);
            }

        }

        private void m_cmbEditCurrent_SelectedValueChanged(object sender, EventArgs e)
        {
            // Scale is only editable when New Map ("0") is selected, because only the new-map path
            // uses it.
            m_RealControlScale.Enabled = m_cmbEditCurrent.strGetValue() == "0" ? true : false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // input.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                // Writes the control values to the ARCGIS_ADDLYR group, the same group Execute
                // reads MAP and GROUPNAME from.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
				    MessageBox.Show(ex.Message, this.Text,
						    MessageBoxButtons.OK,
						    MessageBoxIcon.Error);

                // Clears the pending error so the dialog stays usable after a failure.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP(); 

                DialogResult = DialogResult.None;
            }
        }

	}
}
