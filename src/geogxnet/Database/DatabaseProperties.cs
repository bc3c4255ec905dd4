/*
 * Shows a read-only dialog of properties for one database: X, Y and Z channel names, projection
 * and units, compression, size limits, and line and channel counts. Run takes the name of the
 * current database when interactive, while RunDirect takes an already open CDB; either way
 * InitializeForm runs first, then ShowDialog fires the Load handler. The Load handler picks its
 * mode from m_oDB and m_strDatabase, and picking a file later re-runs the update. The string
 * UpdateDatabase opens or locks the database, hands it to the CDB overload that fills the eleven
 * value fields, then unlocks or disposes it.
 */
using System;
using GeoEngine.Core.GXNet;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
    [Translation("core","GX/Database")]
    public class DatabaseProperties : Ixritra.GX.Controls.BaseForm
    {
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Database path used when no CDB was passed in; Run fills it from the current database and
		/// the file picker overwrites it with its full path on each text change.
		/// </summary>
		protected string m_strDatabase = "";
		protected const int COLLAPSEDHEIGHT = 149;
		protected const int EXPANDEDHEIGHT = 305;

        private Ixritra.GX.Controls.FileEditControl m_Database;
        private Ixritra.GX.Controls.LabelControl labelLocX;
        private Ixritra.GX.Controls.LabelControl labelDatabase;
        private Ixritra.GX.Controls.ButtonControl btnOk;
        private Ixritra.GX.Controls.PanelControl panelAdvanced;
        private Ixritra.GX.Controls.AdvancedButtonControl btnAdvanced;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditStringControl m_EditChannelZ;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.EditStringControl m_ProjectionMethod;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
        private Ixritra.GX.Controls.EditStringControl m_Units;
        private Ixritra.GX.Controls.LabelControl labelControl8;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl3;
        private Ixritra.GX.Controls.EditStringControl m_MaxDataPerChannel;
        private Ixritra.GX.Controls.LabelControl labelControl9;
        private Ixritra.GX.Controls.EditStringControl m_MaxDatabaseSize;
        private Ixritra.GX.Controls.LabelControl labelControl10;
        private Ixritra.GX.Controls.LabelControl labelControl11;
        private Ixritra.GX.Controls.EditStringControl m_CompressionMethod;
        private Ixritra.GX.Controls.EditStringControl m_CurrentDatabaseSize;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditStringControl m_Lines;
        private Ixritra.GX.Controls.EditStringControl m_Channels;
        private Ixritra.GX.Controls.EditStringControl m_EditChannelY;
        private Ixritra.GX.Controls.EditStringControl m_EditChannelX;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl4;
        private Ixritra.GX.Controls.LabelControl labelRDatabase;
        private Ixritra.GX.Controls.EditStringControl m_RDatabase;
        /// <summary>
        /// Set only by RunDirect; when non-null the Load handler shows its name read-only instead
        /// of the file picker. Nothing in this class disposes it, so the caller keeps ownership.
        /// </summary>
        protected CDB m_oDB = null;

		public DatabaseProperties()
		{
			InitializeComponent();
		}

        public DatabaseProperties(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        #region InitializeComponent
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseProperties));
			this.labelLocX = new Ixritra.GX.Controls.LabelControl();
			this.m_Lines = new Ixritra.GX.Controls.EditStringControl();
			this.btnOk = new Ixritra.GX.Controls.ButtonControl();
			this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
			this.btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.m_EditChannelY = new Ixritra.GX.Controls.EditStringControl();
			this.m_EditChannelZ = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.m_ProjectionMethod = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
			this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.m_EditChannelX = new Ixritra.GX.Controls.EditStringControl();
			this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
			this.m_Units = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
			this.groupBoxControl3 = new Ixritra.GX.Controls.GroupBoxControl();
			this.m_CurrentDatabaseSize = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
			this.m_CompressionMethod = new Ixritra.GX.Controls.EditStringControl();
			this.m_MaxDataPerChannel = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
			this.m_MaxDatabaseSize = new Ixritra.GX.Controls.EditStringControl();
			this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
			this.m_Channels = new Ixritra.GX.Controls.EditStringControl();
			this.groupBoxControl4 = new Ixritra.GX.Controls.GroupBoxControl();
			this.labelRDatabase = new Ixritra.GX.Controls.LabelControl();
			this.m_RDatabase = new Ixritra.GX.Controls.EditStringControl();
			this.m_Database = new Ixritra.GX.Controls.FileEditControl();
			this.labelDatabase = new Ixritra.GX.Controls.LabelControl();
			this.panelAdvanced.SuspendLayout();
			this.groupBoxControl1.SuspendLayout();
			this.groupBoxControl2.SuspendLayout();
			this.groupBoxControl3.SuspendLayout();
			this.groupBoxControl4.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelLocX
			// 
			this.labelLocX.BuddyControl = this.m_Lines;
			resources.ApplyResources(this.labelLocX, "labelLocX");
			this.labelLocX.Name = "labelLocX";
			// 
			// m_Lines
			// 
			resources.ApplyResources(this.m_Lines, "m_Lines");
			this.m_Lines.DefaultValue = "";
			this.m_Lines.ErrorProviderBuddy = null;
			this.m_Lines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_Lines.Name = "m_Lines";
			this.m_Lines.ReadOnly = true;
			this.m_Lines.Required = false;
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackColor = System.Drawing.SystemColors.Control;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOk.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOk.Name = "btnOk";
			this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// panelAdvanced
			// 
			resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
			this.panelAdvanced.Controls.Add(this.btnAdvanced);
			this.panelAdvanced.Controls.Add(this.btnOk);
			this.panelAdvanced.Name = "panelAdvanced";
			// 
			// btnAdvanced
			// 
			resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
			this.btnAdvanced.MaximumSize = new System.Drawing.Size(76, 23);
			this.btnAdvanced.MinimumSize = new System.Drawing.Size(76, 23);
			this.btnAdvanced.Name = "btnAdvanced";
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.m_EditChannelX;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			this.labelControl2.BuddyControl = this.m_EditChannelY;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// m_EditChannelY
			// 
			resources.ApplyResources(this.m_EditChannelY, "m_EditChannelY");
			this.m_EditChannelY.DefaultValue = "";
			this.m_EditChannelY.ErrorProviderBuddy = null;
			this.m_EditChannelY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_EditChannelY.Name = "m_EditChannelY";
			this.m_EditChannelY.ReadOnly = true;
			this.m_EditChannelY.Required = false;
			// 
			// m_EditChannelZ
			// 
			resources.ApplyResources(this.m_EditChannelZ, "m_EditChannelZ");
			this.m_EditChannelZ.DefaultValue = "";
			this.m_EditChannelZ.ErrorProviderBuddy = null;
			this.m_EditChannelZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_EditChannelZ.Name = "m_EditChannelZ";
			this.m_EditChannelZ.ReadOnly = true;
			this.m_EditChannelZ.Required = false;
			// 
			// labelControl3
			// 
			this.labelControl3.BuddyControl = this.m_EditChannelZ;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// m_ProjectionMethod
			// 
			resources.ApplyResources(this.m_ProjectionMethod, "m_ProjectionMethod");
			this.m_ProjectionMethod.DefaultValue = "";
			this.m_ProjectionMethod.ErrorProviderBuddy = null;
			this.m_ProjectionMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_ProjectionMethod.Name = "m_ProjectionMethod";
			this.m_ProjectionMethod.ReadOnly = true;
			this.m_ProjectionMethod.Required = false;
			// 
			// labelControl6
			// 
			this.labelControl6.BuddyControl = this.m_ProjectionMethod;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// groupBoxControl1
			// 
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Controls.Add(this.m_EditChannelZ);
			this.groupBoxControl1.Controls.Add(this.labelControl1);
			this.groupBoxControl1.Controls.Add(this.m_EditChannelX);
			this.groupBoxControl1.Controls.Add(this.labelControl2);
			this.groupBoxControl1.Controls.Add(this.m_EditChannelY);
			this.groupBoxControl1.Controls.Add(this.labelControl3);
			this.groupBoxControl1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.TabStop = false;
			// 
			// m_EditChannelX
			// 
			resources.ApplyResources(this.m_EditChannelX, "m_EditChannelX");
			this.m_EditChannelX.DefaultValue = "";
			this.m_EditChannelX.ErrorProviderBuddy = null;
			this.m_EditChannelX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_EditChannelX.Name = "m_EditChannelX";
			this.m_EditChannelX.ReadOnly = true;
			this.m_EditChannelX.Required = false;
			// 
			// groupBoxControl2
			// 
			resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
			this.groupBoxControl2.Controls.Add(this.m_Units);
			this.groupBoxControl2.Controls.Add(this.labelControl8);
			this.groupBoxControl2.Controls.Add(this.m_ProjectionMethod);
			this.groupBoxControl2.Controls.Add(this.labelControl6);
			this.groupBoxControl2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
			this.groupBoxControl2.Name = "groupBoxControl2";
			this.groupBoxControl2.TabStop = false;
			// 
			// m_Units
			// 
			resources.ApplyResources(this.m_Units, "m_Units");
			this.m_Units.DefaultValue = "";
			this.m_Units.ErrorProviderBuddy = null;
			this.m_Units.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_Units.Name = "m_Units";
			this.m_Units.ReadOnly = true;
			this.m_Units.Required = false;
			// 
			// labelControl8
			// 
			this.labelControl8.BuddyControl = this.m_Units;
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// groupBoxControl3
			// 
			resources.ApplyResources(this.groupBoxControl3, "groupBoxControl3");
			this.groupBoxControl3.Controls.Add(this.m_CurrentDatabaseSize);
			this.groupBoxControl3.Controls.Add(this.labelControl4);
			this.groupBoxControl3.Controls.Add(this.m_CompressionMethod);
			this.groupBoxControl3.Controls.Add(this.m_MaxDataPerChannel);
			this.groupBoxControl3.Controls.Add(this.labelControl9);
			this.groupBoxControl3.Controls.Add(this.m_MaxDatabaseSize);
			this.groupBoxControl3.Controls.Add(this.labelControl10);
			this.groupBoxControl3.Controls.Add(this.labelControl11);
			this.groupBoxControl3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
			this.groupBoxControl3.Name = "groupBoxControl3";
			this.groupBoxControl3.TabStop = false;
			// 
			// m_CurrentDatabaseSize
			// 
			resources.ApplyResources(this.m_CurrentDatabaseSize, "m_CurrentDatabaseSize");
			this.m_CurrentDatabaseSize.DefaultValue = "";
			this.m_CurrentDatabaseSize.ErrorProviderBuddy = null;
			this.m_CurrentDatabaseSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_CurrentDatabaseSize.Name = "m_CurrentDatabaseSize";
			this.m_CurrentDatabaseSize.ReadOnly = true;
			this.m_CurrentDatabaseSize.Required = false;
			// 
			// labelControl4
			// 
			this.labelControl4.BuddyControl = this.m_CurrentDatabaseSize;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// m_CompressionMethod
			// 
			resources.ApplyResources(this.m_CompressionMethod, "m_CompressionMethod");
			this.m_CompressionMethod.DefaultValue = "";
			this.m_CompressionMethod.ErrorProviderBuddy = null;
			this.m_CompressionMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_CompressionMethod.Name = "m_CompressionMethod";
			this.m_CompressionMethod.ReadOnly = true;
			this.m_CompressionMethod.Required = false;
			// 
			// m_MaxDataPerChannel
			// 
			resources.ApplyResources(this.m_MaxDataPerChannel, "m_MaxDataPerChannel");
			this.m_MaxDataPerChannel.DefaultValue = "";
			this.m_MaxDataPerChannel.ErrorProviderBuddy = null;
			this.m_MaxDataPerChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_MaxDataPerChannel.Name = "m_MaxDataPerChannel";
			this.m_MaxDataPerChannel.ReadOnly = true;
			this.m_MaxDataPerChannel.Required = false;
			// 
			// labelControl9
			// 
			this.labelControl9.BuddyControl = this.m_MaxDataPerChannel;
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// m_MaxDatabaseSize
			// 
			resources.ApplyResources(this.m_MaxDatabaseSize, "m_MaxDatabaseSize");
			this.m_MaxDatabaseSize.DefaultValue = "";
			this.m_MaxDatabaseSize.ErrorProviderBuddy = null;
			this.m_MaxDatabaseSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_MaxDatabaseSize.Name = "m_MaxDatabaseSize";
			this.m_MaxDatabaseSize.ReadOnly = true;
			this.m_MaxDatabaseSize.Required = false;
			// 
			// labelControl10
			// 
			this.labelControl10.BuddyControl = this.m_MaxDatabaseSize;
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// labelControl11
			// 
			this.labelControl11.BuddyControl = this.m_CompressionMethod;
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// labelControl5
			// 
			this.labelControl5.BuddyControl = this.m_Channels;
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// m_Channels
			// 
			resources.ApplyResources(this.m_Channels, "m_Channels");
			this.m_Channels.DefaultValue = "";
			this.m_Channels.ErrorProviderBuddy = null;
			this.m_Channels.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_Channels.Name = "m_Channels";
			this.m_Channels.ReadOnly = true;
			this.m_Channels.Required = false;
			// 
			// groupBoxControl4
			// 
			resources.ApplyResources(this.groupBoxControl4, "groupBoxControl4");
			this.groupBoxControl4.Controls.Add(this.m_Channels);
			this.groupBoxControl4.Controls.Add(this.labelLocX);
			this.groupBoxControl4.Controls.Add(this.m_Lines);
			this.groupBoxControl4.Controls.Add(this.labelControl5);
			this.groupBoxControl4.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
			this.groupBoxControl4.Name = "groupBoxControl4";
			this.groupBoxControl4.TabStop = false;
			// 
			// labelRDatabase
			// 
			this.labelRDatabase.BuddyControl = null;
			resources.ApplyResources(this.labelRDatabase, "labelRDatabase");
			this.labelRDatabase.Name = "labelRDatabase";
			// 
			// m_RDatabase
			// 
			resources.ApplyResources(this.m_RDatabase, "m_RDatabase");
			this.m_RDatabase.DefaultValue = "";
			this.m_RDatabase.ErrorProviderBuddy = null;
			this.m_RDatabase.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_RDatabase.Name = "m_RDatabase";
			this.m_RDatabase.ReadOnly = true;
			this.m_RDatabase.Required = false;
			// 
			// m_Database
			// 
			resources.ApplyResources(this.m_Database, "m_Database");
			this.m_Database.ErrorProviderBuddy = null;
			this.m_Database.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
			this.m_Database.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Bounds;
			this.m_Database.Name = "m_Database";
			this.m_Database.FileTextChanged += new System.EventHandler(this.m_Database_FileTextChanged);
			// 
			// labelDatabase
			// 
			this.labelDatabase.BuddyControl = this.m_Database;
			resources.ApplyResources(this.labelDatabase, "labelDatabase");
			this.labelDatabase.Name = "labelDatabase";
			// 
			// DatabaseProperties
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_RDatabase);
			this.Controls.Add(this.labelRDatabase);
			this.Controls.Add(this.labelDatabase);
			this.Controls.Add(this.m_Database);
			this.Controls.Add(this.groupBoxControl4);
			this.Controls.Add(this.groupBoxControl3);
			this.Controls.Add(this.groupBoxControl2);
			this.Controls.Add(this.groupBoxControl1);
			this.Controls.Add(this.panelAdvanced);
			this.HelpTopicID = "geogxnet.Ixritra_GX_Database_DatabaseProperties";
			this.Name = "DatabaseProperties";
			this.Load += new System.EventHandler(this.DatabaseProperties_Load);
			this.panelAdvanced.ResumeLayout(false);
			this.groupBoxControl1.ResumeLayout(false);
			this.groupBoxControl1.PerformLayout();
			this.groupBoxControl2.ResumeLayout(false);
			this.groupBoxControl2.PerformLayout();
			this.groupBoxControl3.ResumeLayout(false);
			this.groupBoxControl3.PerformLayout();
			this.groupBoxControl4.ResumeLayout(false);
			this.groupBoxControl4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            // Components are released only on explicit disposal; base.Dispose runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Translation and base initialization run between the start and end grow calls; both
        /// public entry points call this before ShowDialog.
        /// </summary>
        protected override void InitializeForm()
        {
			StartGrowFormDuringTranslation();
			TranslateControls();
            base.InitializeForm ();
			EndGrowFormDuringTranslation();
        }

        [CGXAttribute("")]
        public void Run()
        {
			// Outside interactive mode the method returns without showing anything.
			if( CSYS.iInteractive() == 1)
            {
                InitializeForm();

                // With no current database m_strDatabase stays empty and the dialog opens with
                // blank fields until a file is picked.
                if (Ixritra.Desktop.GXNet.CEDB.iHaveCurrent() != 0)
                {
                    Ixritra.Desktop.GXNet.CEDB oEDB = Ixritra.Desktop.GXNet.CEDB.Current();
                    oEDB.IGetName(ref m_strDatabase);
                }

                ShowDialog();
            }
        }

        [CGXAttribute("")]
        public void RunDirect(CDB oDB)
        {
            InitializeForm();
            // Must be set before ShowDialog because the Load handler, fired during ShowDialog,
            // reads it to choose the mode.
            m_oDB = oDB;
            ShowDialog();
        }

        private void DatabaseProperties_Load(object sender, System.EventArgs e)
        {
            if (m_oDB != null)
            {
                string sDatabase = "";
                // Name index 0 is the value shown in the read-only name field.
                m_oDB.IGetName(0, ref sDatabase);
                m_RDatabase.SetValue(sDatabase);

                m_RDatabase.Visible = true;
                labelRDatabase.Visible = true;
                m_Database.Visible = false;
                labelDatabase.Visible = false;

                UpdateDatabase(m_oDB);
            }
            else
            {
                m_RDatabase.Visible = false;
                labelRDatabase.Visible = false;
                m_Database.Visible = true;
                labelDatabase.Visible = true;
                // An empty name skips the update, leaving all value fields at their designer
                // default of an empty string.
                if (m_strDatabase.Length > 0)
                {
                    m_Database.SetFilePath(m_strDatabase);
                    UpdateDatabase(m_strDatabase);
                }
            }
        }

        private void m_Database_FileTextChanged(object sender, System.EventArgs e)
        {
            m_Database.GetFullFilePath(ref m_strDatabase);
			
            // Blank or whitespace paths are ignored so the fields keep the last database's values.
            if (!string.IsNullOrWhiteSpace(m_strDatabase))
			{
				UpdateDatabase(m_strDatabase);
			}
        }

        private void UpdateDatabase(string strDatabase)
        {
            Ixritra.Desktop.GXNet.CEDB oCEDB = null;
            CDB oDB = null;
            bool isCEDB = false;

            try
            {
                // A database already loaded in the application is locked through its loaded object
                // rather than reopened; the flag records which path was taken so the matching
                // release runs below.
                if (Ixritra.Desktop.GXNet.CEDB.iLoaded(strDatabase) != 0)
                {
                    oCEDB = Ixritra.Desktop.GXNet.CEDB.Load(strDatabase);
                    oDB = oCEDB.Lock();
                    isCEDB = true;
                }
                else
                {
                    oDB = CDB.Open(strDatabase, "SUPER", "");
                }
            }
			catch (Exception ex)
			{
				// On a failed open or lock the error is shown if it has text, the error state is
				// cleared, and the method returns before any field changes, so earlier values stay
				// on screen.
				if(ex.Message.Length > 0)
				{
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

                CSYS.iClearErrAP();
				return;
			}

            // The CDB overload catches its own errors, so the unlock or dispose below still runs
            // when reading properties fails.
            UpdateDatabase(oDB);

            if (isCEDB)
            {
                oCEDB.UnLock();
            }
            else
            {
                oDB.Dispose();
            }
        }

        private void UpdateDatabase(CDB oDB)
        {
            string sX = "";
            string sY = "";
            string sZ = "";
            string sProjection = "";
            string sUnits = "";
            string sCompression = "";
            string sFileSize = "";
            string sMaxFileSize = "";
            string sMaxChanSize = "";
            string sLines = "";
            string sChannles = "";

            // Every value starts empty; if a call throws, values set before it are kept, the rest
            // stay empty, and all eleven are still written to the controls after the catch.
            try
            {
                oDB.IGetXYZChan(0, ref sX);
                oDB.IGetXYZChan(1, ref sY);
                oDB.IGetXYZChan(2, ref sZ);
                
                // A channel name that FindChan cannot find is shown blank rather than as the
                // stored name.
                if (oDB.FindChan(sX) == -1)
				{
					sX = "";
				}
				if (oDB.FindChan(sY) == -1)
				{
					sY = "";
				}
				if (oDB.FindChan(sZ) == -1)
				{
					sZ = "";
				}
				// Projection and units come from the X channel's symbol; with -1 both stay empty.
				// The CIPJ is created for this read and disposed right after.
				int iSymbol = oDB.GetXYZChanSymb(0);
                if (iSymbol != -1)
                {
                    double d = 0.0;
                    CIPJ oIPJ = CIPJ.Create();
                    oDB.GetIPJ(iSymbol, oIPJ);
                    oIPJ.IGetDisplayName(ref sProjection);
                    oIPJ.IGetUnits(ref d, ref sUnits);
                    oIPJ.Dispose();
                }
				// Info code 16 picks one of three compression labels; any other value shows
				// Unknown.
				switch(oDB.iGetInfo(16))
				{
					case 0:
						sCompression = _("None");
						break;

					case 1:
						sCompression = _("Speed");
						break;

					case 2:
						sCompression = _("Size");
						break;

					default:
						sCompression = _("Unknown");
						break;
				}
				// Each doubling of this value doubles both limits, from 64 giving 256 Gigabytes
				// and 4 Megabytes up to 1048576 giving 4 Exabytes and 64 Gigabytes; values not
				// listed give Unknown for both.
				int iBits = oDB.iGetInfo(8);
				switch(iBits)
				{
					case 64:
						sFileSize = _("256 Gigabytes");
						sMaxChanSize = _("4 Megabytes");
						break;

					case 128:
						sFileSize = _("512 Gigabytes");
						sMaxChanSize = _("8 Megabytes");
						break;

					case 256:
						sFileSize = _("1 Terabytes");
						sMaxChanSize = _("16 Megabytes");
						break;

					case 512:
						sFileSize = _("2 Terabytes");
						sMaxChanSize = _("32 Megabytes");
						break;

					case 1024:
						sFileSize = _("4 Terabytes");
						sMaxChanSize = _("64 Megabytes");
						break;

					case 2048:
						sFileSize = _("8 Terabytes");
						sMaxChanSize = _("128 Megabytes");
						break;

					case 4096:
						sFileSize = _("16 Terabytes");
						sMaxChanSize = _("256 Megabytes");
						break;

					case 8192:
						sFileSize = _("32 Terabytes");
						sMaxChanSize = _("512 Megabytes");
						break;

					case 16384:
						sFileSize = _("64 Terabytes");
						sMaxChanSize = _("1 Gigabyte");
						break;

					case 32768:
						sFileSize = _("128 Terabytes");
						sMaxChanSize = _("2 Gigabytes");
						break;

					case 65536:
						sFileSize = _("256 Terabytes");
						sMaxChanSize = _("4 Gigabytes");
						break;

					case 131072:
						sFileSize = _("512 Terabytes");
						sMaxChanSize = _("8 Gigabytes");
						break;

					case 262144:
						sFileSize = _("1 Exabytes");
						sMaxChanSize = _("16 Gigabytes");
						break;

					case 524288:
						sFileSize = _("2 Exabytes");
						sMaxChanSize = _("32 Gigabytes");
						break;

					case 1048576:
						sFileSize = _("4 Exabytes");
						sMaxChanSize = _("64 Gigabytes");
						break;

					default:
						sFileSize = _("Unknown");
						sMaxChanSize = _("Unknown");
						break;
				}
                // The unit is chosen by the largest power of 1024 the value exceeds; for example
                // 3145728 is over 1048576 but not over 1073741824, so it shows as 3 Gigabytes,
                // while exactly 1024 falls to the last branch and shows as 1024k.
                int iSizeKb = oDB.iGetInfo(17);
				if(iSizeKb > (1024*1024*1024))
				{
					sMaxFileSize = string.Format(_("{0} Terabytes"),((double)iSizeKb / (1024.0*1024.0*1024.0)));
				}
				else if(iSizeKb > (1024*1024))
				{
					sMaxFileSize = string.Format(_("{0} Gigabytes"), ((double)iSizeKb / (1024.0*1024.0)));
				}
				else if(iSizeKb > 1024)
				{
					sMaxFileSize = string.Format(_("{0} Megabytes"), ((double)iSizeKb / (1024.0)));
				}
				else
				{
					sMaxFileSize = string.Format(_("{0}k"), ((double)iSizeKb));
				}
				// Each count is shown as a pair of info values, e.g. 12 and 200 give "12 of 200".
				sLines = string.Format(_("{0} of {1}"),oDB.iGetInfo(5),oDB.iGetInfo(1));
				sChannles = string.Format(_("{0} of {1}"),oDB.iGetInfo(6),oDB.iGetInfo(2));
            }
            catch (Exception ex)
            {
                if(ex.Message.Length > 0)
				{
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP();
            }
            
            m_EditChannelX.SetValue(sX);
            m_EditChannelY.SetValue(sY);
            m_EditChannelZ.SetValue(sZ);
            m_ProjectionMethod.SetValue(sProjection);
            m_Units.SetValue(sUnits);
            m_CompressionMethod.SetValue(sCompression);
            // The text computed from info code 17 goes to m_CurrentDatabaseSize, while the limit
            // text from the bits switch goes to m_MaxDatabaseSize.
            m_CurrentDatabaseSize.SetValue(sMaxFileSize);
            m_MaxDatabaseSize.SetValue(sFileSize);
            m_MaxDataPerChannel.SetValue(sMaxChanSize);
            m_Lines.SetValue(sLines);
            m_Channels.SetValue(sChannles);
        }

    }
}
