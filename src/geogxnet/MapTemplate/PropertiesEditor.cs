/*
 * Edits a map template object in a tabbed dialog with three areas: groups, views and template-wide
 * settings. SetMapTemplate fills the group and view combo boxes with wrapper objects built from
 * the template, and adds a trailing "Base" string entry to the view list. Choosing an entry in
 * either combo box routes that wrapper into one of three property grids, which the constructor
 * creates in code. Edits go into the template as they are made: the description changes on every
 * keystroke and a group's name changes when the name box is validated. The required call order is
 * to set CreateMapMode and MapProduction, then call SetMapTemplate, then optionally SelectItem,
 * then show the dialog; Load then rearranges the tabs and resumes the layout that the constructor
 * left suspended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using GeoEngine.Core.GXNet;
using GeoEngine.UTF8.Interop;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{
	[Translation("core", "GX/Map")]
	public class PropertiesEditor : BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabPage m_tpGrpInternalProps;
		private System.Windows.Forms.TabControl m_tcGrpProps;
		private System.Windows.Forms.Panel m_panelViewProps;
		private ButtonControl m_butDelGroup;
		private ButtonControl m_butCancel;
		private ButtonControl m_butOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox m_tbGrpName;
		private System.Windows.Forms.TabPage m_tpGrpProps;
		private System.Windows.Forms.ComboBox m_cmbGroups;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabControl m_tcProps;
		private System.Windows.Forms.TabPage m_tpViewProps;
		private System.Windows.Forms.TabPage m_tpTemplProps;
		private System.Windows.Forms.ComboBox m_cmbViews;
		private System.Windows.Forms.Label m_lblView;
		private System.Windows.Forms.TextBox m_tbDescription;
		private System.Windows.Forms.Label label6;
		private ButtonControl m_butAddLibrary;
		private System.Windows.Forms.TabControl m_tcView;
		private System.Windows.Forms.TabPage m_tpView;
		private System.Windows.Forms.TabPage m_tpBase;
		private ButtonControl m_butDefineLatLon;
		private ButtonControl m_butDefineXY;
		private ButtonControl m_butClearCoordinates;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_tbTemplName;
		/// <summary>
		/// The three property grids are built and placed in the constructor, not in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.PropertyGrid m_propGroup;
		private System.Windows.Forms.PropertyGrid m_propView;
		private System.Windows.Forms.PropertyGrid m_propViewBase;
		private ButtonControl m_butManageLibrary;
		private ButtonControl m_butCalcScale;

		/// <summary>
		/// Used only by the missing-properties check on OK; a null or empty path skips that check.
		/// </summary>
		private String m_strTemplateFile;
		/// <summary>
		/// Assigned only by SetMapTemplate, and dereferenced by Load and the description handler,
		/// so SetMapTemplate must run before the dialog is shown.
		/// </summary>
		private maptemplate.maptemplateType		m_oMapTemplate;
		/// <summary>
		/// Filled through ref by MapTemplateUtil.RefreshDefinitions inside SetMapTemplate, and
		/// exposed through the Enums and ObjectDefinitions properties.
		/// </summary>
		private Enums							m_oEnums;
		private ObjectDefinitions				m_oObjectDefs;
		/// <summary>
		/// Read by SetMapTemplate (view coordinates become read-only), SelectItem (template tab
		/// removed, group name locked) and the OK handler (missing-properties check).
		/// </summary>
		private bool							m_bCreateMapMode;
		/// <summary>
		/// When true, Load collapses the dialog to a single view page, and SetMapTemplate flags the
		/// view named "Data".
		/// </summary>
		private bool							m_bMapProduction;

		/// <summary>
		/// Builds the static layout, applies positions and texts from the form's resources and
		/// wires every event handler, including Load. The Cancel button has CausesValidation off,
		/// so leaving with Cancel does not fire the group name Validating handler.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesEditor));
            this.m_tcProps = new System.Windows.Forms.TabControl();
            this.m_tpGrpProps = new System.Windows.Forms.TabPage();
            this.m_tcGrpProps = new System.Windows.Forms.TabControl();
            this.m_tpGrpInternalProps = new System.Windows.Forms.TabPage();
            this.m_butDelGroup = new Ixritra.GX.Controls.ButtonControl();
            this.m_tbGrpName = new System.Windows.Forms.TextBox();
            this.m_cmbGroups = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_tpViewProps = new System.Windows.Forms.TabPage();
            this.m_tcView = new System.Windows.Forms.TabControl();
            this.m_tpBase = new System.Windows.Forms.TabPage();
            this.m_tpView = new System.Windows.Forms.TabPage();
            this.m_panelViewProps = new System.Windows.Forms.Panel();
            this.m_butCalcScale = new Ixritra.GX.Controls.ButtonControl();
            this.m_butClearCoordinates = new Ixritra.GX.Controls.ButtonControl();
            this.m_butDefineLatLon = new Ixritra.GX.Controls.ButtonControl();
            this.m_butDefineXY = new Ixritra.GX.Controls.ButtonControl();
            this.m_cmbViews = new System.Windows.Forms.ComboBox();
            this.m_lblView = new System.Windows.Forms.Label();
            this.m_tpTemplProps = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_butManageLibrary = new Ixritra.GX.Controls.ButtonControl();
            this.m_tbTemplName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_butAddLibrary = new Ixritra.GX.Controls.ButtonControl();
            this.m_tbDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_butCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_tcProps.SuspendLayout();
            this.m_tpGrpProps.SuspendLayout();
            this.m_tcGrpProps.SuspendLayout();
            this.m_tpViewProps.SuspendLayout();
            this.m_tcView.SuspendLayout();
            this.m_tpView.SuspendLayout();
            this.m_tpTemplProps.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tcProps
            // 
            resources.ApplyResources(this.m_tcProps, "m_tcProps");
            this.m_tcProps.Controls.Add(this.m_tpGrpProps);
            this.m_tcProps.Controls.Add(this.m_tpViewProps);
            this.m_tcProps.Controls.Add(this.m_tpTemplProps);
            this.m_tcProps.Name = "m_tcProps";
            this.m_tcProps.SelectedIndex = 0;
            // 
            // m_tpGrpProps
            // 
            this.m_tpGrpProps.Controls.Add(this.m_tcGrpProps);
            this.m_tpGrpProps.Controls.Add(this.m_butDelGroup);
            this.m_tpGrpProps.Controls.Add(this.m_tbGrpName);
            this.m_tpGrpProps.Controls.Add(this.m_cmbGroups);
            this.m_tpGrpProps.Controls.Add(this.label1);
            this.m_tpGrpProps.Controls.Add(this.label7);
            resources.ApplyResources(this.m_tpGrpProps, "m_tpGrpProps");
            this.m_tpGrpProps.Name = "m_tpGrpProps";
            this.m_tpGrpProps.UseVisualStyleBackColor = true;
            // 
            // m_tcGrpProps
            // 
            resources.ApplyResources(this.m_tcGrpProps, "m_tcGrpProps");
            this.m_tcGrpProps.Controls.Add(this.m_tpGrpInternalProps);
            this.m_tcGrpProps.Name = "m_tcGrpProps";
            this.m_tcGrpProps.SelectedIndex = 0;
            // 
            // m_tpGrpInternalProps
            // 
            resources.ApplyResources(this.m_tpGrpInternalProps, "m_tpGrpInternalProps");
            this.m_tpGrpInternalProps.Name = "m_tpGrpInternalProps";
            this.m_tpGrpInternalProps.UseVisualStyleBackColor = true;
            // 
            // m_butDelGroup
            // 
            resources.ApplyResources(this.m_butDelGroup, "m_butDelGroup");
            this.m_butDelGroup.BackColor = System.Drawing.SystemColors.Control;
            this.m_butDelGroup.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDelGroup.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDelGroup.Name = "m_butDelGroup";
            this.m_butDelGroup.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDelGroup.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDelGroup.UseVisualStyleBackColor = true;
            this.m_butDelGroup.Click += new System.EventHandler(this.m_butDelGroup_Click);
            // 
            // m_tbGrpName
            // 
            resources.ApplyResources(this.m_tbGrpName, "m_tbGrpName");
            this.m_tbGrpName.Name = "m_tbGrpName";
            this.m_tbGrpName.Validating += new System.ComponentModel.CancelEventHandler(this.m_tbGrpName_Validating);
            // 
            // m_cmbGroups
            // 
            resources.ApplyResources(this.m_cmbGroups, "m_cmbGroups");
            this.m_cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbGroups.Name = "m_cmbGroups";
            this.m_cmbGroups.SelectedIndexChanged += new System.EventHandler(this.m_cmbGroups_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // m_tpViewProps
            // 
            this.m_tpViewProps.Controls.Add(this.m_tcView);
            this.m_tpViewProps.Controls.Add(this.m_cmbViews);
            this.m_tpViewProps.Controls.Add(this.m_lblView);
            resources.ApplyResources(this.m_tpViewProps, "m_tpViewProps");
            this.m_tpViewProps.Name = "m_tpViewProps";
            this.m_tpViewProps.UseVisualStyleBackColor = true;
            // 
            // m_tcView
            // 
            resources.ApplyResources(this.m_tcView, "m_tcView");
            this.m_tcView.Controls.Add(this.m_tpBase);
            this.m_tcView.Controls.Add(this.m_tpView);
            this.m_tcView.Name = "m_tcView";
            this.m_tcView.SelectedIndex = 0;
            // 
            // m_tpBase
            // 
            this.m_tpBase.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_tpBase, "m_tpBase");
            this.m_tpBase.Name = "m_tpBase";
            this.m_tpBase.UseVisualStyleBackColor = true;
            // 
            // m_tpView
            // 
            this.m_tpView.Controls.Add(this.m_panelViewProps);
            this.m_tpView.Controls.Add(this.m_butCalcScale);
            this.m_tpView.Controls.Add(this.m_butClearCoordinates);
            this.m_tpView.Controls.Add(this.m_butDefineLatLon);
            this.m_tpView.Controls.Add(this.m_butDefineXY);
            resources.ApplyResources(this.m_tpView, "m_tpView");
            this.m_tpView.Name = "m_tpView";
            this.m_tpView.UseVisualStyleBackColor = true;
            // 
            // m_panelViewProps
            // 
            resources.ApplyResources(this.m_panelViewProps, "m_panelViewProps");
            this.m_panelViewProps.BackColor = System.Drawing.Color.Transparent;
            this.m_panelViewProps.Name = "m_panelViewProps";
            // 
            // m_butCalcScale
            // 
            resources.ApplyResources(this.m_butCalcScale, "m_butCalcScale");
            this.m_butCalcScale.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCalcScale.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCalcScale.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCalcScale.Name = "m_butCalcScale";
            this.m_butCalcScale.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCalcScale.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCalcScale.UseVisualStyleBackColor = true;
            this.m_butCalcScale.Click += new System.EventHandler(this.m_butCalcScale_Click);
            // 
            // m_butClearCoordinates
            // 
            resources.ApplyResources(this.m_butClearCoordinates, "m_butClearCoordinates");
            this.m_butClearCoordinates.BackColor = System.Drawing.SystemColors.Control;
            this.m_butClearCoordinates.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butClearCoordinates.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butClearCoordinates.Name = "m_butClearCoordinates";
            this.m_butClearCoordinates.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butClearCoordinates.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butClearCoordinates.UseVisualStyleBackColor = true;
            this.m_butClearCoordinates.Click += new System.EventHandler(this.m_butClearCoordinates_Click);
            // 
            // m_butDefineLatLon
            // 
            resources.ApplyResources(this.m_butDefineLatLon, "m_butDefineLatLon");
            this.m_butDefineLatLon.BackColor = System.Drawing.SystemColors.Control;
            this.m_butDefineLatLon.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDefineLatLon.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDefineLatLon.Name = "m_butDefineLatLon";
            this.m_butDefineLatLon.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDefineLatLon.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDefineLatLon.UseVisualStyleBackColor = true;
            this.m_butDefineLatLon.Click += new System.EventHandler(this.m_butDefineLatLon_Click);
            // 
            // m_butDefineXY
            // 
            resources.ApplyResources(this.m_butDefineXY, "m_butDefineXY");
            this.m_butDefineXY.BackColor = System.Drawing.SystemColors.Control;
            this.m_butDefineXY.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDefineXY.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDefineXY.Name = "m_butDefineXY";
            this.m_butDefineXY.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butDefineXY.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butDefineXY.UseVisualStyleBackColor = true;
            this.m_butDefineXY.Click += new System.EventHandler(this.m_butDefineXY_Click);
            // 
            // m_cmbViews
            // 
            resources.ApplyResources(this.m_cmbViews, "m_cmbViews");
            this.m_cmbViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbViews.Name = "m_cmbViews";
            this.m_cmbViews.SelectedIndexChanged += new System.EventHandler(this.m_cmbViews_SelectedIndexChanged);
            // 
            // m_lblView
            // 
            resources.ApplyResources(this.m_lblView, "m_lblView");
            this.m_lblView.Name = "m_lblView";
            // 
            // m_tpTemplProps
            // 
            this.m_tpTemplProps.Controls.Add(this.groupBox1);
            this.m_tpTemplProps.Controls.Add(this.m_tbDescription);
            this.m_tpTemplProps.Controls.Add(this.label6);
            resources.ApplyResources(this.m_tpTemplProps, "m_tpTemplProps");
            this.m_tpTemplProps.Name = "m_tpTemplProps";
            this.m_tpTemplProps.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.m_butManageLibrary);
            this.groupBox1.Controls.Add(this.m_tbTemplName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_butAddLibrary);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_butManageLibrary
            // 
            resources.ApplyResources(this.m_butManageLibrary, "m_butManageLibrary");
            this.m_butManageLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.m_butManageLibrary.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butManageLibrary.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butManageLibrary.Name = "m_butManageLibrary";
            this.m_butManageLibrary.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butManageLibrary.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butManageLibrary.UseVisualStyleBackColor = true;
            this.m_butManageLibrary.Click += new System.EventHandler(this.m_butManageLibrary_Click);
            // 
            // m_tbTemplName
            // 
            resources.ApplyResources(this.m_tbTemplName, "m_tbTemplName");
            this.m_tbTemplName.Name = "m_tbTemplName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_butAddLibrary
            // 
            resources.ApplyResources(this.m_butAddLibrary, "m_butAddLibrary");
            this.m_butAddLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.m_butAddLibrary.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butAddLibrary.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butAddLibrary.Name = "m_butAddLibrary";
            this.m_butAddLibrary.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butAddLibrary.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butAddLibrary.UseVisualStyleBackColor = true;
            this.m_butAddLibrary.Click += new System.EventHandler(this.m_butAddLibrary_Click);
            // 
            // m_tbDescription
            // 
            resources.ApplyResources(this.m_tbDescription, "m_tbDescription");
            this.m_tbDescription.Name = "m_tbDescription";
            this.m_tbDescription.TextChanged += new System.EventHandler(this.m_tbDescription_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_butCancel
            // 
            resources.ApplyResources(this.m_butCancel, "m_butCancel");
            this.m_butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCancel.CausesValidation = false;
            this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_butCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.Name = "m_butCancel";
            this.m_butCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.UseVisualStyleBackColor = true;
            // 
            // m_butOK
            // 
            resources.ApplyResources(this.m_butOK, "m_butOK");
            this.m_butOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_butOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.Name = "m_butOK";
            this.m_butOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.UseVisualStyleBackColor = true;
            this.m_butOK.Click += new System.EventHandler(this.m_butOK_Click);
            // 
            // PropertiesEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_butCancel);
            this.Controls.Add(this.m_butOK);
            this.Controls.Add(this.m_tcProps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.HelpTopicID = "geogxnet.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_PROPERTIES";
            this.Name = "PropertiesEditor";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.PropertiesEditor_Load);
            this.m_tcProps.ResumeLayout(false);
            this.m_tpGrpProps.ResumeLayout(false);
            this.m_tpGrpProps.PerformLayout();
            this.m_tcGrpProps.ResumeLayout(false);
            this.m_tpViewProps.ResumeLayout(false);
            this.m_tpViewProps.PerformLayout();
            this.m_tcView.ResumeLayout(false);
            this.m_tpView.ResumeLayout(false);
            this.m_tpTemplProps.ResumeLayout(false);
            this.m_tpTemplProps.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// InitializeComponent must run first, because the grids below are added to tab pages and a
		/// panel that it creates.
		/// </summary>
		public PropertiesEditor()
		{
			InitializeComponent();      

			TranslateControls();

			// Fills the inner group tab; with Dock set to Fill, the Location and Size values are
			// overridden once layout runs.
			m_propGroup = new PropertyGrid();
			m_propGroup.CommandsVisibleIfAvailable = true;
			m_propGroup.Cursor = Cursors.HSplit;
			m_propGroup.Font = new Font(TranslateForm._n("Tahoma"), 11, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			m_propGroup.HelpVisible = true;
			m_propGroup.LargeButtons = false;
			m_propGroup.LineColor = SystemColors.ScrollBar;
			m_propGroup.Location = new Point(0, 112);
			m_propGroup.Name = "m_propGroup";
			m_propGroup.PropertySort = PropertySort.NoSort;
			m_propGroup.Size = new Size(440, 326);
			m_propGroup.TabIndex = 10;
			m_propGroup.Text = "propertyGrid1";
			m_propGroup.ToolbarVisible = false;
			m_propGroup.ViewBackColor = SystemColors.Window;
			m_propGroup.ViewForeColor = SystemColors.WindowText;
			m_propGroup.Dock = DockStyle.Fill;
			this.m_tpGrpInternalProps.Controls.Add(this.m_propGroup);
  
			// Sits on the base tab and shows the BaseViewClass that SetMapTemplate assigns; that
			// tab is visible only while the "Base" view entry is selected.
			m_propViewBase = new PropertyGrid();
			m_propViewBase.Dock = DockStyle.Fill;
			m_propViewBase.CommandsVisibleIfAvailable = true;
			m_propViewBase.Font = new Font(TranslateForm._n("Tahoma"), 11, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			m_propViewBase.HelpVisible = true;
			m_propViewBase.LargeButtons = false;
			m_propViewBase.LineColor = SystemColors.ScrollBar;
			m_propViewBase.Location = new Point(0, 0);
			m_propViewBase.Name = "m_propViewBase";
			m_propViewBase.PropertySort = PropertySort.NoSort;
			m_propViewBase.Size = new Size(432, 382);
			m_propViewBase.TabIndex = 16;
			m_propViewBase.Text = _("PropertyGrid");
			m_propViewBase.ToolbarVisible = false;
			m_propViewBase.ViewBackColor = SystemColors.Window;
			m_propViewBase.ViewForeColor = SystemColors.WindowText;
			this.m_tpBase.Controls.Add(this.m_propViewBase);

			// Placed inside a panel rather than directly on the tab page, so Load can grow and
			// move the panel in map production mode.
			m_propView = new PropertyGrid();
			m_propView.Dock = DockStyle.Fill;
			m_propView.CommandsVisibleIfAvailable = true;
			m_propView.Font = new Font(TranslateForm._n("Tahoma"), 11, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			m_propView.HelpVisible = true;
			m_propView.LargeButtons = false;
			m_propView.LineColor = SystemColors.ScrollBar;
			m_propView.Location = new Point(0, 0);
			m_propView.Name = "m_propView";
			m_propView.PropertySort = PropertySort.NoSort;
			m_propView.Size = new Size(432, 333);
			m_propView.TabIndex = 14;
			m_propView.Text = "propertyGrid1";
			m_propView.ToolbarVisible = false;
			m_propView.ViewBackColor = SystemColors.Window;
			m_propView.ViewForeColor = SystemColors.WindowText;
			this.m_panelViewProps.Controls.Add(this.m_propView);
			// These SuspendLayout calls are balanced by the ResumeLayout calls at the end of
			// PropertiesEditor_Load, so layout stays suspended until the tab pages have been
			// rearranged for the current mode.
			this.m_tcProps.SuspendLayout();
			this.m_tpGrpProps.SuspendLayout();
			this.m_tpViewProps.SuspendLayout();
			this.m_tcView.SuspendLayout();
			this.m_tpView.SuspendLayout();
			this.m_tpTemplProps.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Index -1 occurs when the selection is cleared. The cast holds because SetMapTemplate
		/// only ever adds GroupClass items to this combo box.
		/// </summary>
		private void m_cmbGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_cmbGroups.SelectedIndex < 0)
				return;

			FillPropertiesForGroup((GroupClass)m_cmbGroups.Items[m_cmbGroups.SelectedIndex]);
		}

		/// <summary>
		/// View items are either ViewClass wrappers or the "Base" string. The exact type check
		/// sends only ViewClass items to the view grid. For the string, the base grid already holds
		/// its object from SetMapTemplate, so only the tabs are swapped.
		/// </summary>
		private void m_cmbViews_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_cmbViews.SelectedIndex < 0)
				return;

			if (m_cmbViews.Items[m_cmbViews.SelectedIndex].GetType() == typeof(ViewClass))
			{
				FillPropertiesForView((ViewClass)m_cmbViews.Items[m_cmbViews.SelectedIndex]);
  
				// The base page and the view page are never shown together; the one that fits the
				// selected item is added and the other removed.
				if (m_tcView.TabPages.IndexOf(m_tpBase) != -1)
					m_tcView.TabPages.Remove(m_tpBase);

				if (m_tcView.TabPages.IndexOf(m_tpView) == -1)
					m_tcView.TabPages.Add(m_tpView);
			}
			else
			{
				if (m_tcView.TabPages.IndexOf(m_tpBase) == -1)
					m_tcView.TabPages.Add(m_tpBase);

				if (m_tcView.TabPages.IndexOf(m_tpView) != -1)
					m_tcView.TabPages.Remove(m_tpView);
			}
		}

		/// <summary>
		/// Also fires when Load assigns the translated description, so the translated text is
		/// written back into the template at load. Replacing entry 0 keeps a single description
		/// entry instead of adding one per keystroke.
		/// </summary>
		private void m_tbDescription_TextChanged(object sender, System.EventArgs e)
		{
			// does description exist ?
			if (m_oMapTemplate.Hasdescription())
				m_oMapTemplate.ReplacedescriptionAt(new Altova.Types.SchemaString(m_tbDescription.Text), 0);
			else
				m_oMapTemplate.Adddescription(new Altova.Types.SchemaString(m_tbDescription.Text));
		}

		/// <summary>
		/// Runs when focus leaves the name box. GroupSelectedObject is the same object as the
		/// selected combo item, because FillPropertiesForGroup sets both.
		/// </summary>
		private void m_tbGrpName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (GroupSelectedObject == null)
				return;

			GroupClass oCurrentGroup = GroupSelectedObject;
			try
			{
				// The GroupClass.Name setter may throw to reject a name; the catch below turns
				// that into a validation error.
				oCurrentGroup.Name = m_tbGrpName.Text;

				// sort the groups box , hmm, auto-sort doesn't work
				int				iCurrentIndex = m_cmbGroups.SelectedIndex;
				// Writing the item back into its own slot forces the combo box to redraw the entry
				// with the group's new name; setting SelectedIndex again keeps the same group
				// selected.
				object			oCurrentObject = m_cmbGroups.Items[iCurrentIndex];

				m_cmbGroups.Items[iCurrentIndex] = oCurrentObject;
				m_cmbGroups.SelectedIndex = iCurrentIndex;
			}
			catch (System.Exception e1)
			{
				// Cancelling keeps focus in the name box until the setter accepts the text, and
				// the error provider shows the message thrown by GroupClass.Name.
				e.Cancel = true;
				ControlErrorProvider.SetError(this.m_tbGrpName, e1.Message);
				return;
			}
			// Clearing the error text removes any earlier error icon once the name is accepted.
			ControlErrorProvider.SetError(this.m_tbGrpName, "");
		}

		private void m_butDefineLatLon_Click(object sender, System.EventArgs e)
		{
			// Runs only for a real ViewClass entry; with the "Base" string selected, clicking does
			// nothing.
			if (m_cmbViews.SelectedIndex != -1 && m_cmbViews.Items[m_cmbViews.SelectedIndex].GetType() == typeof(ViewClass))
			{
				ViewClass oViewClass = (ViewClass)m_cmbViews.Items[m_cmbViews.SelectedIndex];

				// -1e32 is the starting value for each bound; GetLatLonInfo may overwrite it with
				// the view's stored range before the dialog is shown.
				double	dLatMin = -1e32, dLonMin = -1e32, dLatMax = -1e32, dLonMax = -1e32;
				// Starts as null, and GetLatLonInfo may fill it with the view's projection; the
				// same object is passed on to the dialog and back to SetLatLonInfo.
				GeoEngine.Core.GXNet.CIPJ oIPJ = null;

				oViewClass.GetLatLonInfo(ref dLatMin, ref dLonMin, ref dLatMax, ref dLonMax, ref oIPJ);

				// The view changes only when the dialog returns OK; cancelling leaves the stored
				// range as it was.
				if (DefineLatLon.GetLatLonInfo(oViewClass.ToString(), ref dLatMin, ref dLonMin, ref dLatMax, ref dLonMax, oIPJ) == DialogResult.OK)
					oViewClass.SetLatLonInfo(dLatMin, dLonMin, dLatMax, dLonMax, oIPJ);
			}
		}

		private void m_butDefineXY_Click(object sender, System.EventArgs e)
		{
			if (m_cmbViews.SelectedIndex != -1 && m_cmbViews.Items[m_cmbViews.SelectedIndex].GetType() == typeof(ViewClass))
			{
				ViewClass oViewClass = (ViewClass)m_cmbViews.Items[m_cmbViews.SelectedIndex];

				// Same -1e32 starting value as the lat/lon case, here for the X/Y range.
				double	dXmin = -1e32, dYmin = -1e32, dXmax = -1e32, dYmax = -1e32;
				GeoEngine.Core.GXNet.CIPJ oIPJ = null;

				// Same flow as the lat/lon button: read the current range and projection, edit
				// them in the dialog, and store them only on OK.
				oViewClass.GetXYInfo(ref dXmin, ref dYmin, ref dXmax, ref dYmax, ref oIPJ);

				if (DefineXY.GetXYInfo(oViewClass.ToString(), ref dXmin, ref dYmin, ref dXmax, ref dYmax, oIPJ) == DialogResult.OK)
					oViewClass.SetXYInfo(dXmin, dYmin, dXmax, dYmax, oIPJ);
			}
		}

		/// <summary>
		/// Acts on the object in the view grid rather than the combo selection; these match,
		/// because selecting a view fills the grid through FillPropertiesForView.
		/// </summary>
		private void m_butClearCoordinates_Click(object sender, System.EventArgs e)
		{
			if (ViewSelectedObject != null)
				ViewSelectedObject.ClearCoordinates();
		}

		private void m_butAddLibrary_Click(object sender, System.EventArgs e)
		{
			// Filled by CSYS.IGetDirectory below.
			string	strUserDir = "";

			// Only a zero-length name is rejected; a name made only of spaces passes this check.
			if (m_tbTemplName.Text.Length == 0)
			{
				CSYS.DisplayMessage(_("Ixritra Error"), _("Please provide a name to add this template to the library"));
				m_tbTemplName.Focus();
				return;
			}

			// A new document object that serves only to write m_oMapTemplate to disk.
			maptemplate.maptemplateDoc oMapTemplInst = new maptemplate.maptemplateDoc();
			// 206 selects the directory the library templates are written to; the file is named
			// after the text in the template name box.
			CSYS.IGetDirectory(206, ref strUserDir);

			// For example, the name "Regional" gives "Regional.ixritra_maptemplate" inside the
			// library directory.
			string strFile = Path.Combine(strUserDir, string.Format("{0}.ixritra_maptemplate", m_tbTemplName.Text));

			if (File.Exists(strFile))
			{
				// A zero answer means the user declined, so an existing library file is only
				// replaced with consent.
				if (CSYS.iDisplayQuestion(_("Adding template to library"), _("The template already exists in the library. Are you sure you want to overwrite it?")) == 0)
					return;				
			}

			// write the file
			try
			{
				// A failed save is reported in a message box and is not thrown on, so the dialog
				// stays open.
				oMapTemplInst.Save(strFile, m_oMapTemplate);
				CSYS.DisplayMessage(_("Add template to library"), _("Adding template to library succeeded."));
			}
			catch (System.Exception e1)
			{
				CSYS.DisplayMessage(_("Ixritra Error"), e1.Message);
			}
		}

		private void m_butManageLibrary_Click(object sender, System.EventArgs e)
		{
			MapTemplateUtil.ManageLibrary();				
		}

		/// <summary>
		/// Runs once, when the form is first shown, after SetMapTemplate has filled the combo boxes
		/// and possibly removed the group tab.
		/// </summary>
		private void PropertiesEditor_Load(object sender, System.EventArgs e)
		{
			if (m_oMapTemplate.Hasdescription())
			{
				// The stored description is run through translation before being shown.
				string strDescription = LanguageUtil.TranslateMessage(TranslateForm._n("core"), TranslateForm._n("XML_default_ixritra_maptemplate"), m_oMapTemplate.Getdescription().ToString());
				m_tbDescription.Text = strDescription;
			}

			// just to make sure the accept button will be default
			TopMost = true;
			this.AcceptButton = m_butOK; 
			TopMost = false; 

			if (m_bMapProduction)
			{
				// Measured before any tab is moved, so the height the view panel grows by matches
				// the space freed by the hidden combo box and buttons, less a 20 pixel margin.
				int iEmptySpace = m_tpViewProps.ClientRectangle.Height - m_panelViewProps.ClientRectangle.Height - 20;

				// Guarded because SetMapTemplate already removes the group tab when the template
				// has no groups.
				if (m_tcProps.TabPages.Contains(m_tpGrpProps))
					m_tcProps.TabPages.Remove(m_tpGrpProps);

				if (m_tcProps.TabPages.Contains(m_tpTemplProps))
					m_tcProps.TabPages.Remove(m_tpTemplProps);

				// In map production the inner view page is lifted onto the outer tab control, so
				// only the view property grid is shown, without the group, template or base pages.
				m_tcProps.TabPages.Remove(m_tpViewProps);
				m_tcView.TabPages.Remove(m_tpView);
				m_tcProps.TabPages.Add(m_tpView);

				m_cmbViews.Visible = false;
				m_lblView.Visible = false;
				m_butCalcScale.Visible = false;
				m_butClearCoordinates.Visible = false;
				m_butDefineLatLon.Visible = false;
				m_butDefineXY.Visible = false;

				m_panelViewProps.Size = new Size(m_panelViewProps.Size.Width, m_panelViewProps.Size.Height + iEmptySpace);
				// Moves the panel up to where the hidden view combo box was, taking over its
				// space.
				m_panelViewProps.Location = new Point(m_panelViewProps.Location.X, m_cmbViews.Location.Y);

				// Replaces whatever title the resources gave the form.
				this.Text = _("Map Sheet Production View Properties");
			}

			// Balances the SuspendLayout calls made at the end of the constructor; moving this
			// above the map production block would let the form lay out before tabs are removed
			// and resized.
			this.m_tcProps.ResumeLayout(false);
			this.m_tpGrpProps.ResumeLayout(false);
			this.m_tpViewProps.ResumeLayout(false);
			this.m_tcView.ResumeLayout(false);
			this.m_tpView.ResumeLayout(false);
			this.m_tpTemplProps.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Removes the group from the template first and then from the list. For example, deleting
		/// index 2 of 4 selects index 1, and deleting index 0 selects the new index 0.
		/// </summary>
		private void m_butDelGroup_Click(object sender, System.EventArgs e)
		{
			int iIndex = m_cmbGroups.SelectedIndex;

			if (iIndex >= 0)
			{
				GroupClass cur = (GroupClass)m_cmbGroups.Items[iIndex];
				cur.RemoveFromTemplate();
				m_cmbGroups.Items.RemoveAt(iIndex);

				// After a delete the previous entry is selected, or the first one when the deleted
				// entry was first; removing the last group removes the group tab.
				if (m_cmbGroups.Items.Count > 0)
					m_cmbGroups.SelectedIndex = Math.Max(iIndex - 1, 0);
				else
					m_tcProps.TabPages.Remove(this.m_tpGrpProps);
			}  
		}

		/// <summary>
		/// The button is enabled only when the view has coordinates; the ViewSelectedObject setter
		/// sets that state.
		/// </summary>
		private void m_butCalcScale_Click(object sender, System.EventArgs e)
		{
			if (m_cmbViews.SelectedIndex != -1 && m_cmbViews.Items[m_cmbViews.SelectedIndex].GetType() == typeof(ViewClass))
			{
				ViewClass oViewClass = (ViewClass)m_cmbViews.Items[m_cmbViews.SelectedIndex];
				oViewClass.RecalcScaleCoords();
			}		
		}

		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this handler unless
		/// DialogResult is reset below.
		/// </summary>
		private void m_butOK_Click(object sender, EventArgs e)
		{
			// Both strings are filled through ref by bIsMissingProperties: one with the text
			// listing what is missing, the other with the item that SelectItem should navigate to.
			string strMissing = "";
			string strSelect = "";

			if (m_bCreateMapMode)
			{
				// Only in create map mode with a known template file is the template checked for
				// missing properties; the message lists what is missing and the dialog jumps to
				// the first item.
				if (!String.IsNullOrEmpty(m_strTemplateFile) && MapTemplateUtil.bIsMissingProperties(m_strTemplateFile, MapTemplate, ObjectDefinitions, ref strMissing, ref strSelect, false))
				{
					CSYS.DisplayMessage(_("New map from template"), string.Format(_("There is not enough information to create a map from this template.\r\n\r\n{0}"), strMissing));
					// Navigates to the first missing item before the dialog is held open, so the
					// user lands on it.
					SelectItem(strSelect);
					// Setting DialogResult to None keeps the dialog open although OK carries
					// DialogResult.OK.
					this.DialogResult = DialogResult.None;
				}
			}
		}

		/// <summary>
		/// Returns the same object that was passed to SetMapTemplate, or null before that call.
		/// </summary>
		public maptemplate.maptemplateType MapTemplate
		{
			get
			{
				return(m_oMapTemplate);
			}
		}

		/// <summary>
		/// CreateMapMode and MapProduction must be set before this call, because the view objects
		/// are built from them here and never rebuilt.
		/// </summary>
		public void SetMapTemplate(maptemplate.maptemplateType oMapTemplate, string strTemplateFile )
		{
			// The template units give the factor to millimetres: "in" gives 25.4, "cm" gives 10,
			// and any other value stays 1.0.
			double dConversionFactorToMM = 1.0;
			m_strTemplateFile = strTemplateFile;
			// The combo boxes are not cleared here, so each call appends to the items already
			// present.
			m_oMapTemplate = oMapTemplate;

			// set the conversion factor based out the template units
			if (m_oMapTemplate.units.ToString() == TranslateForm._n("in"))
				dConversionFactorToMM = 25.4;
			else if (m_oMapTemplate.units.ToString() == TranslateForm._n("cm"))
				dConversionFactorToMM = 10;			

			// set the view class for the base
			BaseViewSelectedObject = new BaseViewClass(oMapTemplate, this, dConversionFactorToMM);

			// refresh definitions for MapTemplate
			MapTemplateUtil.RefreshDefinitions(m_oMapTemplate, ref m_oEnums, ref m_oObjectDefs);

			// add groups from base
			if (m_oMapTemplate.Hasbasegroups() && m_oMapTemplate.basegroups.Hasbasegroup())
			{
				// Base groups take the unit conversion factor; the view data groups added below
				// get the owning view instead and no factor.
				for (int i = 0; i < m_oMapTemplate.basegroups.basegroupCount; i++)
					m_cmbGroups.Items.Add(new GroupClass(m_oMapTemplate.basegroups.GetbasegroupAt(i), this, dConversionFactorToMM));
			}

			// add views & groups from views
			if (m_oMapTemplate.Hasviews() && m_oMapTemplate.views.Hasview())
			{
				// The group list therefore holds all base groups first, then each view's data
				// groups in view order.
				for (int i = 0; i < m_oMapTemplate.views.viewCount; i++)
				{
					if (m_oMapTemplate.views.GetviewAt(i).Hasdatagroups() && m_oMapTemplate.views.GetviewAt(i).datagroups.Hasdatagroup())
					{
						for (int j = 0; j < m_oMapTemplate.views.GetviewAt(i).datagroups.datagroupCount; j++)
							m_cmbGroups.Items.Add(new GroupClass(m_oMapTemplate.views.GetviewAt(i), m_oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j), this));

					}

					// Only in map production is the view named "Data" marked as the metadata view.
					bool bMapProductionMetadataMapView = m_bMapProduction && ((Altova.Types.SchemaString)m_oMapTemplate.views.GetviewAt(i).name).Value == TranslateForm._n("Data");

					// Coordinates are editable only outside create map and map production modes.
					m_cmbViews.Items.Add(new ViewClass(m_oMapTemplate.views.GetviewAt(i), this, dConversionFactorToMM, !m_bCreateMapMode && !m_bMapProduction, bMapProductionMetadataMapView));
				}
			}

			// finish with base view
			m_cmbViews.Items.Add(TranslateForm._n("Base"));
			// Fires the view SelectedIndexChanged handler, which shows the first view, or the base
			// page when there are no views.
			m_cmbViews.SelectedIndex = 0;

			// Selecting index 0 fills the group grid through the SelectedIndexChanged handler;
			// with no groups, the whole group tab is dropped.
			if (m_cmbGroups.Items.Count > 0)
				m_cmbGroups.SelectedIndex = 0;
			else
				m_tcProps.TabPages.Remove(this.m_tpGrpProps);
		}

		public Enums Enums
		{
			get
			{
				return(m_oEnums);
			}
		}

		public ObjectDefinitions ObjectDefinitions
		{
			get
			{
				return(m_oObjectDefs);
			}
		}

		/// <summary>
		/// Returns null while the group grid has no selected object; the Validating handler relies
		/// on that.
		/// </summary>
		public GroupClass GroupSelectedObject
		{
			get
			{
				return((GroupClass)(m_propGroup.SelectedObject));
			}
			set
			{
				m_propGroup.SelectedObject = value;
			}
		}

		/// <summary>
		/// The setter calls methods on the value, so it requires a non-null ViewClass.
		/// </summary>
		public ViewClass ViewSelectedObject
		{
			get
			{
				return((ViewClass)(m_propView.SelectedObject));
			}
			set
			{
				// Clear and scale calculation are enabled only when the view already has lat/lon
				// or X/Y coordinates.
				if (value.bHaveLatLonCoordinates() || value.bHaveXYCoordinates())
				{
					m_butClearCoordinates.Enabled = true;
					m_butCalcScale.Enabled = true;
				}
				else
				{
					m_butClearCoordinates.Enabled = false;
					m_butCalcScale.Enabled = false;
				}

				m_propView.SelectedObject = value;
			}
		}

		/// <summary>
		/// Write-only; SetMapTemplate sets it once for the base grid.
		/// </summary>
		public BaseViewClass BaseViewSelectedObject
		{
			set
			{
				m_propViewBase.SelectedObject = value;
			}
		}

		/// <summary>
		/// Must be set before SetMapTemplate, since the view wrappers capture its value there.
		/// </summary>
		public bool CreateMapMode
		{
			get
			{
				return(m_bCreateMapMode);
			}
			set
			{
				m_bCreateMapMode = value;
			}
		}

		public bool MapProduction
		{
            get
            {
                return m_bMapProduction;
            }
            set
            {
                m_bMapProduction = value;
            }
		}

		/// <summary>
		/// An item with a backslash names a group path whose first part is the view; a bare name is
		/// tried both as a view and as a base group "Base\name". An empty item falls back to the
		/// base view.
		/// </summary>
		public void SelectItem(String strItem)
		{
			string strTabPage = "";
			string strGroup = "";

			if (strItem.Length > 0)
			{
				if (strItem.IndexOf("\\") != -1)
				{
					strTabPage = strItem.Substring(0, strItem.IndexOf("\\"));
					strGroup = strItem;
				}
				else
				{
					if (m_cmbViews.FindStringExact(strItem) != -1)
						strTabPage = strItem;

					if (m_cmbGroups.FindStringExact(string.Format("Base\\{0}", strItem)) != -1)
						strGroup = string.Format("Base\\{0}", strItem);
				}
				
			}

			if (m_bCreateMapMode)
			{
				// In create map mode template properties and group names can't be edited.
				m_tcProps.TabPages.Remove(m_tpTemplProps);
				m_tbGrpName.Enabled = false; 
			}

			// With no group to show, the view tab is brought to the front.
			if (strGroup.Length == 0)
				m_tcProps.SelectedIndex = m_tcProps.TabPages.IndexOf(this.m_tpViewProps);

			// FindStringExact returns -1 for an unknown name; the fallback at the end then picks
			// the first entry.
			m_cmbViews.SelectedIndex = (strTabPage.Length > 0 ? m_cmbViews.FindStringExact(strTabPage) : m_cmbViews.FindStringExact(TranslateForm._n("Base")));
			
			if (strGroup.Length > 0)
			{
				// Brings the group tab forward before the group is selected, so the group grid is
				// visible when it fills.
				m_tcProps.SelectedIndex = m_tcProps.TabPages.IndexOf(this.m_tpGrpProps);
				m_cmbGroups.SelectedIndex = m_cmbGroups.FindStringExact(strGroup);
			}
			
			// If the requested item wasn't found, the first entry is selected so the grids never
			// stay empty.
			if (m_cmbGroups.SelectedIndex == -1 && m_cmbGroups.Items.Count > 0)
				m_cmbGroups.SelectedIndex = 0;

			if (m_cmbViews.SelectedIndex == -1 && m_cmbViews.Items.Count > 0)
				m_cmbViews.SelectedIndex = 0;
		}

		/// <summary>
		/// Re-reads the display text of the selected view entry and keeps the same entry selected.
		/// </summary>
		public void RefreshViewName()
		{
			int iIndex = m_cmbViews.SelectedIndex;
			// Re-assigning the same item makes the combo box re-read its ToString, so a renamed
			// view shows its new name; the selection is then restored. Assumes a view is selected,
			// since index -1 would throw.
			object	oView = m_cmbViews.Items[iIndex];

			m_cmbViews.Items[iIndex] = oView;
			m_cmbViews.SelectedIndex = iIndex;
		}

		/// <summary>
		/// Updates the name box before the grid, so both show the same group when Validating later
		/// reads GroupSelectedObject.
		/// </summary>
		private void FillPropertiesForGroup(GroupClass oGroup)
		{
			m_tbGrpName.Text = oGroup.Name;
			GroupSelectedObject = oGroup;
		}

		/// <summary>
		/// Goes through the ViewSelectedObject setter, so the clear and scale buttons follow the
		/// chosen view's coordinates.
		/// </summary>
		private void FillPropertiesForView(ViewClass oView)
		{
			ViewSelectedObject = oView;
		}
	}
}
