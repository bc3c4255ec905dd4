/*
 * Builds an overlay map from the annotation groups of a scatter or triplot view on the current
 * map. InitializeForm locks the current map and refuses maps already flagged as overlays. It fills
 * the view combo with views whose registry yields axis fields and that keep groups after
 * filtering. Changing the selected view rebuilds the view handle, the group list, the list box and
 * the list of existing overlays. Run shows the dialog, or refreshes controls from INI when not
 * interactive. Execute then validates, replaces any same-named overlay file, exports the selected
 * groups and flags the new map's registry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Geochemistry
{
	[TranslationAttribute("geochemistry", "GX")]
	public class OverlayMap : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl labelControl2;
		private LabelControl labelControlView;
		private ListBoxControl lbGroups;
		private EditStringControl editStringMapName;
		private LabelControl lblMapName;
		private INI ini;
		private ComboBoxControl comboBoxControlView;

		/// <summary>
		/// m_hMAP is set only by the Lock call in InitializeForm, and Dispose unlocks m_hEMAP only
		/// when m_hMAP is non-null.
		/// </summary>
		protected CGXNETCore m_hGxNet;
		protected CEMAP m_hEMAP;
		protected CMAP m_hMAP;
		/// <summary>
		/// Handle for the view selected in the combo; the selection handler disposes and recreates
		/// it, and Execute exports from it.
		/// </summary>
		protected CMVIEW m_hMVIEW;
		protected CLST m_hGroupLST;
		/// <summary>
		/// Existing overlay names for the selected view's type, refilled on each view change and
		/// searched by bValidateDialog for the overwrite prompt.
		/// </summary>
		protected CLST m_hOverlayLST;
		/// <summary>
		/// 1 for an X/Y view, 2 when a Z field is also present, 3 when the axis fields are missing,
		/// matching GetOxidesAndStagesFromTheMapView.
		/// </summary>
		protected int m_iType;
	
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlayMap));
			this.m_panelButtons = new PanelControl();
			this.m_btnOK = new ButtonControl();
			this.m_btnCancel = new ButtonControl();
			this.labelControl2 = new LabelControl();
			this.lbGroups = new ListBoxControl();
			this.labelControlView = new LabelControl();
			this.comboBoxControlView = new ComboBoxControl();
			this.editStringMapName = new EditStringControl();
			this.lblMapName = new LabelControl();
			this.ini = new INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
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
			this.m_btnOK.BuddyControl = null;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
			this.m_btnCancel.BuddyControl = null;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// labelControl2
			// 
			this.labelControl2.BuddyControl = this.lbGroups;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// lbGroups
			// 
			resources.ApplyResources(this.lbGroups, "lbGroups");
			this.lbGroups.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AvoidGrowthAndExtendInstead;
			this.lbGroups.Name = "lbGroups";
			this.lbGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			// 
			// labelControlView
			// 
			this.labelControlView.BuddyControl = this.comboBoxControlView;
			resources.ApplyResources(this.labelControlView, "labelControlView");
			this.labelControlView.Name = "labelControlView";
			// 
			// comboBoxControlView
			// 
			resources.ApplyResources(this.comboBoxControlView, "comboBoxControlView");
			this.comboBoxControlView.DataSource = null;
			this.comboBoxControlView.DefaultValue = "";
			this.comboBoxControlView.ErrorProviderBuddy = null;
			this.comboBoxControlView.Force = true;
			this.comboBoxControlView.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AvoidGrowthAndExtendInstead;
			this.comboBoxControlView.Name = "comboBoxControlView";
			this.comboBoxControlView.NameOrAlias = global::Ixritra.GX.Controls.ListItemEnum.Name;
			this.comboBoxControlView.Required = true;
			this.comboBoxControlView.SelectedValueChanged += new System.EventHandler(this.comboBoxControlView_SelectedValueChanged);
			// 
			// editStringMapName
			// 
			resources.ApplyResources(this.editStringMapName, "editStringMapName");
			this.editStringMapName.DefaultValue = "";
			this.editStringMapName.ErrorProviderBuddy = null;
			this.editStringMapName.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AvoidGrowthAndExtendInstead;
			this.editStringMapName.Name = "editStringMapName";
			// 
			// lblMapName
			// 
			this.lblMapName.BuddyControl = this.editStringMapName;
			resources.ApplyResources(this.lblMapName, "lblMapName");
			this.lblMapName.Name = "lblMapName";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "OVERLAYMAP";
			this.ini.GSColorParameters = new global::Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new global::Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new global::Ixritra.GX.Controls.RealParameter[0];
			this.ini.StringParameters = new global::Ixritra.GX.Controls.StringParameter[0];
			// 
			// OverlayMap
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.comboBoxControlView);
			this.Controls.Add(this.lblMapName);
			this.Controls.Add(this.editStringMapName);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControlView);
			this.Controls.Add(this.lbGroups);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_OverlayMap";
			this.Name = "OverlayMap";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		public OverlayMap() : base()
		{
			InitializeComponent();
		}

		public OverlayMap(IntPtr pGeo) : base(pGeo)
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The child handles and the map lock exist only after InitializeForm has run, so they are
		/// released only when m_hMAP was set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(m_hMAP != null)
			{
				if(m_hMVIEW != null)
					m_hMVIEW.Dispose();
				if(m_hGroupLST != null)
					m_hGroupLST.Dispose();
				if(m_hOverlayLST != null)
					m_hOverlayLST.Dispose();

				// Pairs with m_hEMAP.Lock in InitializeForm.
				m_hEMAP.UnLock();
			}
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();

			TranslateControls();
			base.InitializeForm();
			
			int iCount;
			int iView = 0;
			string strView = "";
			string szXStage, szYStage, szZStage, szXField, szYField, szZField;
			string strOverlayName = string.Empty;
			
			if(CSYS.iInteractive() == 0)
				CSYS.Abort(_("This GX must be run interactively"));
			
			m_hEMAP = CEMAP.Current();
			// The current view name is kept so that view can be preselected in the combo if it
			// qualifies.
			m_hEMAP.IGetCurrentView(ref strOverlayName);
			
			m_hMAP = m_hEMAP.Lock();
	        
			CREG hREG = m_hMAP.GetREG();
			// This flag is written by MarkMapAsOverlayMap, so an overlay map produced here cannot
			// itself be used as a source.
			hREG.GetInt(@"CHEM_OVERLAY_MAP", ref iView);
			if(iView == 1)
				CSYS.Abort(_(@"The current map is already an overlay map."));
	        
			m_hGroupLST = CLST.Create(2080);

			CLST hViewLST = CLST.Create(128);
			m_hMAP.ViewList(hViewLST);
			
			// 3 acts as a "no current view matched" marker; it is replaced only when the current
			// view is among the qualifying views.
			m_iType = 3;
			iCount = hViewLST.iSize();
			for(iView = 0; iView < iCount; iView++)
			{
				hViewLST.GtItem(0, iView, ref strView);
				// Each view is opened briefly so its registry can be read, then disposed and
				// nulled, leaving the selection handler to open the chosen one.
				m_hMVIEW = CMVIEW.Create(m_hMAP, strView, 0);
				m_hMVIEW.iListGroups(m_hGroupLST, 2);
				int type = GetOxidesAndStagesFromTheMapView(out szXStage, out szYStage, out szZStage, out szXField, out szYField, out szZField);
				m_hMVIEW.Dispose();
				m_hMVIEW = null;
				if(type != 3)
				{
					lbGroups.Items.Clear();
					DeleteGroups();
					if(m_hGroupLST.iSize() != 0)
					{
		                comboBoxControlView.AddItem(strView, m_iType.ToString());
        				if(strView.Equals(strOverlayName))
							m_iType = type;
					}
				}
			}
			
        	if(comboBoxControlView.Items.Count == 0)
				CSYS.Abort(_("The current map does not appear to have any views created using the regular scatter or triplot plotting methods."));
			
			// When the current view did not qualify, the first listed view is selected and its
			// stored value is parsed back into m_iType.
			if (m_iType == 3)
			{
				comboBoxControlView.SelectedIndex = 0;
				m_iType = int.Parse(comboBoxControlView.strGetValue());
			}
			else
	        	comboBoxControlView.SetName(strOverlayName);
        	
			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Walks backwards so DelItem does not shift the indices still to be visited. For example,
		/// a group starting with "XY" (any case) and lacking "verlay" is removed, while one that
		/// also contains "verlay" is kept.
		/// </summary>
		private void DeleteGroups()
		{
			string strYaxis = "";
			int iGroupCount = m_hGroupLST.iSize();
			for (int i = iGroupCount - 1; i >= 0; i--)
			{
				m_hGroupLST.GtItem(0, i, ref strYaxis);
				if(strYaxis.StartsWith(Ixritra.GX.Controls.Helpers.TranslateForm._n("Tri"), System.StringComparison.InvariantCultureIgnoreCase) &&
				   !(strYaxis.Contains(Ixritra.GX.Controls.Helpers.TranslateForm._n("verlay"))))
				{
					m_hGroupLST.DelItem(i);
				}
				else if(strYaxis.StartsWith(Ixritra.GX.Controls.Helpers.TranslateForm._n("XY"), System.StringComparison.InvariantCultureIgnoreCase) &&
				   		 !(strYaxis.Contains(Ixritra.GX.Controls.Helpers.TranslateForm._n("verlay"))))
				{
					m_hGroupLST.DelItem(i);
				}
        	}
		}

		/// <summary>
		/// Checks run in order and each is skipped once an earlier one has failed, so only the
		/// first problem is reported.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bPass = true;
			
			if(!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bPass = false;
			
			if(bPass && m_hGroupLST.iSize() == 0)
			{
				string warningMessage = _(@"There are no groups in this view to create an overlay from. You must create a new group and add annotations within it to create an overlay.");
				MessageBox.Show(warningMessage);
				bPass = false;
			}
			
			if(bPass && (lbGroups.SelectedItems.Count == 0))
			{
				CSYS.DisplayMessage(_("Create an overlay map"), _("At least one map group must be selected"));
				bPass = false;
			}
			
			if(bPass)
			{
				string strOverlay = editStringMapName.strGetValue();
				
				// iFindItem returns -1 when the name is new. Otherwise the user is asked, and an
				// answer of 0 rejects the dialog.
				if(m_hOverlayLST.iFindItem(0, strOverlay) != -1)
				{
					string strMsg = string.Format(_(@"The selected overlay {0} already exists.{1}Do you wish to overwrite it?"), strOverlay, "\r\n");
					if(CSYS.iDisplayQuestion(_("New Overlay"), strMsg) == 0)
						bPass = false;
				}
			}
			
			if(bPass)
			{
				string szGroupName;
				string szSelectedGroups = string.Empty;
				for(int i = 0; i < lbGroups.SelectedItems.Count; i++)
				{
					if(szSelectedGroups.Length > 0)
						szSelectedGroups = string.Format("{0};", szSelectedGroups);

					szGroupName = lbGroups.SelectedItems[i].ToString();
					if(szGroupName.Length > 0)
						szSelectedGroups += szGroupName;
				}
			
				// Selected items whose text is empty add nothing, so this catches a selection made
				// only of blank names.
				if(szSelectedGroups.Length == 0)
				{
					CSYS.DisplayMessage(_("Create an overlay map"), _("At least one map group must be selected."));
					bPass = false;
				}
			}
			return bPass;
		}
		
		[CGXAttribute("")]
		public void Run()
		{
			DialogResult dr = DialogResult.OK;
			try
			{
				InitializeForm();
				if(CSYS.iInteractive() != 0)
				{
					dr = ShowDialog();
				}
				else
					ini.RefreshControls();
			}
			// Catch exit without error
			catch(System.ApplicationException x)
			{
				// An ApplicationException with an empty message is treated as a user cancel rather
				// than an error.
				if(x.Message.Length > 0)
					CSYS.Abort(x.Message);
				else
					dr = DialogResult.Cancel;
			}
			catch(Exception x)
			{
				CSYS.Abort(CreateGXFailureMessage(x.Message));
			}
			
			if(dr == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch(System.Exception x)
				{
					if(x.Message.Length > 0)
						CSYS.Abort(x.Message);
				}
			}
		}
		
		private void Execute()
		{
			string strINIError = string.Empty;
			
			if(!bValidateDialog(ref strINIError, false))
				CSYS.Abort(strINIError);
			
			string szXStage;
			string szYStage;
			string szZStage;
			string szXField;
			string szYField;
			string szZField;
			
			// The type is recomputed from the view chosen in the dialog, because m_iType may still
			// hold the value set during initialization.
			m_iType = GetOxidesAndStagesFromTheMapView(out szXStage, out szYStage, out szZStage, out szXField, out szYField, out szZField);
			
			if(m_iType == 3)
				CSYS.Abort(_("The selected view does not appear to have been created as a scatter plot or a triplot using the regular methods. The axis field names have not been stored in the view's registry."));
			
			string szSelectedGroups = MakeTokenizedStringofSelectedGroups();

			string strOverlayName = editStringMapName.strGetValue();
			// For example, the name "Granite" gives "Granite_Overlay.map".
			string strFileName = string.Format(@"{0}_Overlay.map", strOverlayName);	
			// The old file is unloaded and deleted first so the export writes a fresh map.
			DeleteExistingOverlayMap(strFileName);
			
			CSYS.Progress(1);
			CSYS.ProgName(_("Creating Overlay"), 1);
			
			CSEMPLOT.ExportOverlay(strOverlayName, strFileName, m_hMVIEW, szSelectedGroups, m_iType, szXStage, szXField, szYStage, szYField, szZStage, szZField, 2);
			
			// Runs after the export because the path is looked up from the newly written file.
			SetupMapAsOverlayMap(strFileName);
	 		
	 		CSYS.Progress(0);
		}


		/// <summary>
		/// Joins the selected group names with ';', so selecting "A" and "B" gives "A;B".
		/// </summary>
		private string MakeTokenizedStringofSelectedGroups()
		{
			string szSelectedGroups = string.Empty;
			
			for(int i = 0; i < lbGroups.SelectedItems.Count; i++)
			{
				if(szSelectedGroups.Length > 0)
					szSelectedGroups = string.Format("{0};", szSelectedGroups);

				string szGroupName = lbGroups.SelectedItems[i].ToString();
				if(szGroupName.Length > 0)
					szSelectedGroups += szGroupName;
			}
			
			return szSelectedGroups;
		}

		private static void DeleteExistingOverlayMap(string overlayMapName)
		{
			string szExistingOverlay = string.Empty;
			// A return of 0 means the file was found; it is unloaded from the map display before
			// being deleted.
			if(CSYS.iFindPathEx(overlayMapName, 1, 18, ref szExistingOverlay) == 0)
			{
				CEMAP.UnLoad(szExistingOverlay);
				CSYS.iDeleteFile(szExistingOverlay);
			}
		}
		
		private void SetupMapAsOverlayMap(string overlayMapName)
		{
			string szPath = FindPathToOverlayMap(overlayMapName);
			MarkMapAsOverlayMap(szPath);
		}

		private string FindPathToOverlayMap(string overlayMapName)
		{
			string szPath = string.Empty;
		
			// A nonzero result means the exported file could not be located, and the GX aborts.
			if(CSYS.iFindPathEx(overlayMapName, 1, 18, ref szPath) != 0)
			{
				string message = string.Format(_(@"Error opening new overlay map file {0}"), overlayMapName);
				CSYS.Abort(message);
			}
			return szPath;
		}
		
		private static void MarkMapAsOverlayMap(string szPath)
		{
			//mark the map as an overlay map
			CMAP tmpMap = CMAP.Create(szPath, 2);
			CREG hREG = tmpMap.GetREG();
		
			// InitializeForm reads this flag to reject this map as a source.
			hREG.SetInt(@"CHEM_OVERLAY_MAP", 1);
			tmpMap.Dispose();
		}
		
		/// <summary>
		/// Reads the view's stored stage and field names. The oxide keys are read as fallback only
		/// when the X or Y field is empty, and that fallback also replaces the Z field. For
		/// example, X and Y set with Z empty gives 1.
		/// </summary>
		private int GetOxidesAndStagesFromTheMapView(out string szXStage, out string szYStage, out string szZStage, out string szXField, out string szYField, out string szZField)
		{
			CREG hREG = m_hMVIEW.GetREG();
			szXStage = "";
			szYStage = "";
			szZStage = "";
			szXField = "";
			szYField = "";
			szZField = "";
			hREG.Get("Components.XStage", ref szXStage);
			hREG.Get("Components.YStage", ref szYStage);
			hREG.Get("Components.ZStage", ref szZStage);
			hREG.Get("Components.XField", ref szXField);
			hREG.Get("Components.YField", ref szYField);
			hREG.Get("Components.ZField", ref szZField);
			// check for oxides because that's what we are overlaying
			if(szXField.Length == 0 || szYField.Length == 0)
			{
				hREG.Get("Components.XOxide", ref szXField);
				hREG.Get("Components.YOxide", ref szYField);
				hREG.Get("Components.ZOxide", ref szZField);
			}
			hREG.Dispose();

			if (szXField.Length > 0 && szYField.Length > 0 && szZField.Length > 0)
			{
				return 2;
			}
			else if (szXField.Length > 0 && szYField.Length > 0)
			{
				return 1;
			}

			return 3;
		}
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!bValidateDialog())
				{
					// Setting DialogResult to None keeps the dialog open after a failed
					// validation.
					this.DialogResult = DialogResult.None;
					return;
				}
				// Control values are written to the INI only after validation passes.
				ini.SyncDiskToMatchCurrentControls();
			}
			catch(Exception x)
			{
				if(x.Message.Length > 0)
					MessageBox.Show(x.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears the pending error state after the exception message has been shown.
                CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}			
		}

		private void comboBoxControlView_SelectedValueChanged(object sender, EventArgs e)
		{
			string szViewName = comboBoxControlView.strGetName();
			string szGroupName = "";
			
			// The previous view and group list are disposed before being replaced.
			if(m_hMVIEW != null)
			{
				m_hMVIEW.Dispose();
				m_hMVIEW = null;
			}
			m_hMVIEW = CMVIEW.Create(m_hMAP, szViewName, 0);
			
			if (m_hGroupLST != null)
			{
				m_hGroupLST.Dispose();
				m_hGroupLST = null;
			}
			m_hGroupLST = CLST.Create(2080);
			m_hMVIEW.iListGroups(m_hGroupLST, 2);
			
			DeleteGroups();
			lbGroups.Items.Clear();
			
			if(m_hGroupLST.iSize() > 0)
			{
				// A stored CHOVERLAY/GROUP name preselects the matching group. Index i lines up
				// with the list box because items are added in list order.
				CSYS.GtString(@"CHOVERLAY", @"GROUP", ref szGroupName);
				
				int groupCount = m_hGroupLST.iSize();
				
				for(int i = 0; i < groupCount; i++)
				{
					string strGroup = "";
					
					m_hGroupLST.GtItem(0,i,ref strGroup);
	
					lbGroups.Items.Add(strGroup);
					if(strGroup.Equals(szGroupName, System.StringComparison.InvariantCultureIgnoreCase))
						lbGroups.SetSelected(i, true);
				}
	
				// if nothing was set in the registry, just select the first one
				if(lbGroups.SelectedItems.Count == 0)
					lbGroups.SetSelected(0, true);
			}
			
			string szXStage, szYStage, szZStage, szXField, szYField, szZField;
			int iViewType = GetOxidesAndStagesFromTheMapView(out szXStage, out szYStage, out szZStage, out szXField, out szYField, out szZField);
			// The overlay list is rebuilt for this view's type so the overwrite check in
			// bValidateDialog compares against the right set.
			m_hOverlayLST = CLST.Create(256);
			CSEMPLOT.OverlayLST(m_hOverlayLST, 2, iViewType);
			
			// The overlay name defaults to the selected view's name.
			editStringMapName.SetValue(szViewName);
		}
}
}
