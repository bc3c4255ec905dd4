/*
 * Places an enhanced metafile into the "*Data" view of either the current map or a new map. In
 * interactive mode, Run shows the dialog in a loop. Closing it through the area button lets the
 * user drag a box on the map, and the dialog then reopens with that box. The final location, size,
 * destination and file are then stored under the DRAWEMF settings group. Execute reads those
 * settings back, checks them, creates a new map first when asked, and draws the file inside a
 * named group. The value -1E+32 is the default of every coordinate field, and Run and Execute
 * treat it as not entered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.Map
{
	[global::Ixritra.GX.Controls.Helpers.Translation("core", "GX/Map")]
	public class DrawEMF : global::Ixritra.GX.Controls.BaseForm
	{
		protected const int COLLAPSEDHEIGHT = 149;

		protected const int EXPANDEDHEIGHT = 305;

		protected const int MAXLISTWIDTH = 4096;

		private IContainer components;
		private global::Ixritra.GX.Controls.FileEditControl m_sEMF;
		private global::Ixritra.GX.Controls.EditRealControl tbLocX;
		private global::Ixritra.GX.Controls.LabelControl labelLocX;
		private global::Ixritra.GX.Controls.LabelControl labelLocY;
		private global::Ixritra.GX.Controls.EditRealControl tbLocY;
		private global::Ixritra.GX.Controls.LabelControl labelSizeX;
		private global::Ixritra.GX.Controls.EditRealControl tbSizeX;
		private global::Ixritra.GX.Controls.LabelControl labelSizeY;
		private global::Ixritra.GX.Controls.EditRealControl tbSizeY;
		private global::Ixritra.GX.Controls.LabelControl labelEMF;
		private global::Ixritra.GX.Controls.ButtonControl btnCancel;
		private global::Ixritra.GX.Controls.ButtonControl btnOk;
		private global::Ixritra.GX.Controls.ButtonControl btSelectArea;
		private global::Ixritra.GX.Controls.ButtonControl btPrevious;
		private global::Ixritra.GX.Controls.PanelControl panelAdvanced;
		private global::Ixritra.GX.Controls.AdvancedButtonControl btnAdvanced;
		/// <summary>
		/// Binds the four coordinate fields and the file field to the DRAWEMF settings S_LOCX,
		/// S_LOCY, S_SIZEX, S_SIZEY and S_EMF, so RefreshControls and
		/// SyncDiskToMatchCurrentControls can move values between those settings and the controls.
		/// </summary>
		private global::Ixritra.GX.Controls.INI ini;
		private global::Ixritra.GX.Controls.LabelControl labelDestination;
		private global::Ixritra.GX.Controls.ComboBoxControl cbDestination;
		protected global::GeoEngine.Core.GXNet.CLST hLST;
		/// <summary>
		/// Set by Execute to the current map; hMAP holds the locked map from Lock until UnLock at
		/// the end of Execute.
		/// </summary>
		protected global::Ixritra.Desktop.GXNet.CEMAP hEMAP;
		protected global::GeoEngine.Core.GXNet.CMAP hMAP;

		/// <summary>
		/// Set by btSelectArea_Click just before closing. Run reads it after ShowDialog to tell an
		/// area request from OK or Cancel, and clears it after each selection.
		/// </summary>
		protected bool m_bSelect;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Ixritra.GX.Map.DrawEMF));
			global::Ixritra.GX.Controls.RealParameter realParameter = new global::Ixritra.GX.Controls.RealParameter();
			global::Ixritra.GX.Controls.RealParameter realParameter2 = new global::Ixritra.GX.Controls.RealParameter();
			global::Ixritra.GX.Controls.RealParameter realParameter3 = new global::Ixritra.GX.Controls.RealParameter();
			global::Ixritra.GX.Controls.RealParameter realParameter4 = new global::Ixritra.GX.Controls.RealParameter();
			global::Ixritra.GX.Controls.StringParameter stringParameter = new global::Ixritra.GX.Controls.StringParameter();
			this.tbLocX = new global::Ixritra.GX.Controls.EditRealControl();
			this.tbLocY = new global::Ixritra.GX.Controls.EditRealControl();
			this.tbSizeX = new global::Ixritra.GX.Controls.EditRealControl();
			this.tbSizeY = new global::Ixritra.GX.Controls.EditRealControl();
			this.m_sEMF = new global::Ixritra.GX.Controls.FileEditControl();
			this.labelLocX = new global::Ixritra.GX.Controls.LabelControl();
			this.labelLocY = new global::Ixritra.GX.Controls.LabelControl();
			this.labelSizeX = new global::Ixritra.GX.Controls.LabelControl();
			this.labelSizeY = new global::Ixritra.GX.Controls.LabelControl();
			this.labelEMF = new global::Ixritra.GX.Controls.LabelControl();
			this.btnCancel = new global::Ixritra.GX.Controls.ButtonControl();
			this.btnOk = new global::Ixritra.GX.Controls.ButtonControl();
			this.btSelectArea = new global::Ixritra.GX.Controls.ButtonControl();
			this.btPrevious = new global::Ixritra.GX.Controls.ButtonControl();
			this.panelAdvanced = new global::Ixritra.GX.Controls.PanelControl();
			this.btnAdvanced = new global::Ixritra.GX.Controls.AdvancedButtonControl();
			this.ini = new global::Ixritra.GX.Controls.INI(this.components);
			this.labelDestination = new global::Ixritra.GX.Controls.LabelControl();
			this.cbDestination = new global::Ixritra.GX.Controls.ComboBoxControl();
			this.panelAdvanced.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.tbLocX, "tbLocX");
			this.tbLocX.ButtonImage = null;
			this.tbLocX.DefaultValue = -1E+32;
			this.tbLocX.ErrorProviderBuddy = null;
			this.tbLocX.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.tbLocX.MaximumLength = 32767;
			this.tbLocX.MaximumValue = -1E+32;
			this.tbLocX.MinimumValue = -1E+32;
			this.tbLocX.Name = "tbLocX";
			this.tbLocX.Required = false;
			resources.ApplyResources(this.tbLocY, "tbLocY");
			this.tbLocY.ButtonImage = null;
			this.tbLocY.DefaultValue = -1E+32;
			this.tbLocY.ErrorProviderBuddy = null;
			this.tbLocY.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.tbLocY.MaximumLength = 32767;
			this.tbLocY.MaximumValue = -1E+32;
			this.tbLocY.MinimumValue = -1E+32;
			this.tbLocY.Name = "tbLocY";
			this.tbLocY.Required = false;
			resources.ApplyResources(this.tbSizeX, "tbSizeX");
			this.tbSizeX.ButtonImage = null;
			this.tbSizeX.DefaultValue = -1E+32;
			this.tbSizeX.ErrorProviderBuddy = null;
			this.tbSizeX.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.tbSizeX.MaximumLength = 32767;
			this.tbSizeX.MaximumValue = -1E+32;
			this.tbSizeX.MinimumValue = -1E+32;
			this.tbSizeX.Name = "tbSizeX";
			this.tbSizeX.Required = false;
			resources.ApplyResources(this.tbSizeY, "tbSizeY");
			this.tbSizeY.ButtonImage = null;
			this.tbSizeY.DefaultValue = -1E+32;
			this.tbSizeY.ErrorProviderBuddy = null;
			this.tbSizeY.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.tbSizeY.MaximumLength = 32767;
			this.tbSizeY.MaximumValue = -1E+32;
			this.tbSizeY.MinimumValue = -1E+32;
			this.tbSizeY.Name = "tbSizeY";
			this.tbSizeY.Required = false;
			resources.ApplyResources(this.m_sEMF, "m_sEMF");
			this.m_sEMF.ErrorProviderBuddy = null;
			this.m_sEMF.Filters = new global::Ixritra.GX.Controls.Helpers.FileFilters[]
			{
				global::Ixritra.GX.Controls.Helpers.FileFilters.EnhancedMetafile
			};
			this.m_sEMF.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.m_sEMF.Name = "m_sEMF";
			this.labelLocX.BuddyControl = this.tbLocX;
			resources.ApplyResources(this.labelLocX, "labelLocX");
			this.labelLocX.Name = "labelLocX";
			this.labelLocY.BuddyControl = this.tbLocY;
			resources.ApplyResources(this.labelLocY, "labelLocY");
			this.labelLocY.Name = "labelLocY";
			this.labelSizeX.BuddyControl = this.tbSizeX;
			resources.ApplyResources(this.labelSizeX, "labelSizeX");
			this.labelSizeX.Name = "labelSizeX";
			this.labelSizeY.BuddyControl = this.tbSizeY;
			resources.ApplyResources(this.labelSizeY, "labelSizeY");
			this.labelSizeY.Name = "labelSizeY";
			this.labelEMF.BuddyControl = this.m_sEMF;
			resources.ApplyResources(this.labelEMF, "labelEMF");
			this.labelEMF.Name = "labelEMF";
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.BuddyControl = null;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackColor = System.Drawing.SystemColors.Control;
			this.btnOk.BuddyControl = null;
			this.btnOk.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOk.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOk.Name = "btnOk";
			this.btnOk.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOk.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
			resources.ApplyResources(this.btSelectArea, "btSelectArea");
			this.btSelectArea.BackColor = System.Drawing.SystemColors.Control;
			this.btSelectArea.BuddyControl = null;
			this.btSelectArea.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btSelectArea.MinimumSize = new System.Drawing.Size(20, 23);
			this.btSelectArea.Name = "btSelectArea";
			this.btSelectArea.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btSelectArea.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btSelectArea.UseVisualStyleBackColor = true;
			this.btSelectArea.Click += new System.EventHandler(this.btSelectArea_Click);
			resources.ApplyResources(this.btPrevious, "btPrevious");
			this.btPrevious.BackColor = System.Drawing.SystemColors.Control;
			this.btPrevious.BuddyControl = null;
			this.btPrevious.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btPrevious.MinimumSize = new System.Drawing.Size(20, 23);
			this.btPrevious.Name = "btPrevious";
			this.btPrevious.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btPrevious.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btPrevious.UseVisualStyleBackColor = true;
			this.btPrevious.Click += new System.EventHandler(this.btPrevious_Click);
			resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
			this.panelAdvanced.Controls.Add(this.btnAdvanced);
			this.panelAdvanced.Controls.Add(this.btnOk);
			this.panelAdvanced.Controls.Add(this.btnCancel);
			this.panelAdvanced.Name = "panelAdvanced";
			resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
			this.btnAdvanced.MaximumSize = new System.Drawing.Size(76, 23);
			this.btnAdvanced.MinimumSize = new System.Drawing.Size(76, 23);
			this.btnAdvanced.Name = "btnAdvanced";
			this.ini.ContainerControl = this;
			this.ini.GroupName = "DRAWEMF";
			this.ini.GSColorParameters = new global::Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new global::Ixritra.GX.Controls.IntParameter[0];
			realParameter.BuddyControl = this.tbLocX;
			realParameter.DefaultValue = -1E+32;
			realParameter.HelpDescription = "(none)";
			realParameter.Name = "S_LOCX";
			realParameter2.BuddyControl = this.tbLocY;
			realParameter2.DefaultValue = -1E+32;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "S_LOCY";
			realParameter3.BuddyControl = this.tbSizeX;
			realParameter3.DefaultValue = -1E+32;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "S_SIZEX";
			realParameter4.BuddyControl = this.tbSizeY;
			realParameter4.DefaultValue = -1E+32;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "S_SIZEY";
			this.ini.RealParameters = new global::Ixritra.GX.Controls.RealParameter[]
			{
				realParameter,
				realParameter2,
				realParameter3,
				realParameter4
			};
			stringParameter.BuddyControl = this.m_sEMF;
			stringParameter.DefaultValue = "";
			stringParameter.HelpDescription = "(none)";
			stringParameter.Name = "S_EMF";
			this.ini.StringParameters = new global::Ixritra.GX.Controls.StringParameter[]
			{
				stringParameter
			};
			this.labelDestination.BuddyControl = this.cbDestination;
			resources.ApplyResources(this.labelDestination, "labelDestination");
			this.labelDestination.Name = "labelDestination";
			resources.ApplyResources(this.cbDestination, "cbDestination");
			this.cbDestination.DataSource = null;
			this.cbDestination.DefaultValue = "";
			this.cbDestination.ErrorProviderBuddy = null;
			this.cbDestination.Force = false;
			this.cbDestination.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.cbDestination.Name = "cbDestination";
			this.cbDestination.NameOrAlias = global::Ixritra.GX.Controls.ListItemEnum.Name;
			this.cbDestination.SelectedValueChanged += new System.EventHandler(this.cbDestination_SelectedValueChanged);
			base.AcceptButton = this.btnOk;
			base.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			base.Controls.Add(this.cbDestination);
			base.Controls.Add(this.labelDestination);
			base.Controls.Add(this.btSelectArea);
			base.Controls.Add(this.btPrevious);
			base.Controls.Add(this.panelAdvanced);
			base.Controls.Add(this.labelEMF);
			base.Controls.Add(this.labelSizeY);
			base.Controls.Add(this.tbSizeY);
			base.Controls.Add(this.labelSizeX);
			base.Controls.Add(this.tbSizeX);
			base.Controls.Add(this.labelLocY);
			base.Controls.Add(this.tbLocY);
			base.Controls.Add(this.labelLocX);
			base.Controls.Add(this.tbLocX);
			base.Controls.Add(this.m_sEMF);
			this.HelpTopicID = "geogxnet.IXRITRA_GX_DRAWEMF";
			base.Name = "DrawEMF";
			this.panelAdvanced.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public DrawEMF()
		{
			this.InitializeComponent();
		}

		public DrawEMF(IntPtr pGeo) : base(pGeo)
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Item order matters: index 0 is the current map and index 1 is a new map. Run, Execute
		/// and cbDestination_SelectedValueChanged all compare against these indexes.
		/// </summary>
		protected override void InitializeForm()
		{
			base.StartGrowFormDuringTranslation();
			base.TranslateControls();
			base.InitializeForm();
			this.cbDestination.AddItem(base._("Current Map"));
			this.cbDestination.AddItem(base._("New Map"));
			base.EndGrowFormDuringTranslation();
		}

		[global::GeoEngine.Core.GXNet.CGXAttribute("")]
		public void Run()
		{
			// Starts as OK so that a non-interactive run, which shows no dialog, still reaches
			// Execute.
			DialogResult dialogResult = DialogResult.OK;
			this.InitializeForm();
			if (global::GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
			{
				int destination = 0;
				// Without a current map only a new map is possible, so index 1 is forced and the
				// choice is locked.
				if (global::Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 0)
				{
					destination = 1;
					this.cbDestination.Enabled = false;
				}
				this.cbDestination.SelectedIndex = destination;
				string emfFile = "";
				global::GeoEngine.Core.GXNet.CSYS.GtString("DRAWEMF", "EMF", ref emfFile);
				// Blanks the coordinate settings that the ini binds to the fields, so the dialog
				// opens with empty coordinates; the file path is carried over from the EMF setting
				// instead.
				global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "S_LOCX", "");
				global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "S_LOCY", "");
				global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "S_SIZEX", "");
				global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "S_SIZEY", "");
				try
				{
					this.m_bSelect = false;
					// Each pass writes the current path to S_EMF, shows the dialog and reads the
					// path back. The loop ends unless the area button closed the dialog. In that
					// case the dragged box is stored in the S_ settings and the dialog reopens
					// showing it.
					for (;;)
					{
						global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "S_EMF", emfFile);
						dialogResult = this.ShowDialog();
						this.m_sEMF.GetFilePath(ref emfFile);
						if (!this.m_bSelect)
						{
							break;
						}
						double locX = 0.0;
						double locY = 0.0;
						double sizeX = 0.0;
						double sizeY = 0.0;
						this.SelectArea(ref locX, ref locY, ref sizeX, ref sizeY, false);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "S_LOCX", locX);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "S_LOCY", locY);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "S_SIZEX", sizeX);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "S_SIZEY", sizeY);
						this.m_bSelect = false;
					}
					if (dialogResult == DialogResult.OK)
					{
						double locX = this.tbLocX.dGetValue();
						double locY = this.tbLocY.dGetValue();
						double sizeX = this.tbSizeX.dGetValue();
						double sizeY = this.tbSizeY.dGetValue();
						if (this.cbDestination.SelectedIndex == 0)
						{
							// For the current map, any field left at -1E+32 makes the user drag a
							// box, this time with a prompt. For a new map, the file's own object
							// size is used from the origin; for example, an object size of 12 by 8
							// is placed from 0,0 to 12,8.
							if (locX == -1E+32 || locY == -1E+32 || sizeX == -1E+32 || sizeY == -1E+32)
							{
								this.SelectArea(ref locX, ref locY, ref sizeX, ref sizeY, true);
							}
						}
						else if (locX == -1E+32 || locY == -1E+32 || sizeX == -1E+32 || sizeY == -1E+32)
						{
							global::GeoEngine.Core.GXNet.CSYS.EMFObjectSize(emfFile, ref sizeX, ref sizeY);
							locX = 0.0;
							locY = 0.0;
						}
						// Execute reads these unprefixed keys; the S_ keys only feed the dialog
						// fields.
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "LOCX", locX);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "LOCY", locY);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "SIZEX", sizeX);
						global::GeoEngine.Core.GXNet.CSYS.SetReal("DRAWEMF", "SIZEY", sizeY);
						global::GeoEngine.Core.GXNet.CSYS.SetInt("DRAWEMF", "DESTINATION", this.cbDestination.SelectedIndex);
						global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "EMF", emfFile);
					}
				}
				catch (Exception exception)
				{
					global::GeoEngine.Core.GXNet.CSYS.Abort(string.Format(base._("Failed to initialize the \"Draw EMF File\" GX ({0})"), exception.Message));
				}
			}
			else
			{
				// Only loads the controls from the stored settings; Execute reads its values from
				// the settings directly.
				this.ini.RefreshControls();
			}
			if (dialogResult == DialogResult.OK)
			{
				try
				{
					this.Execute();
				}
				catch (Exception exception)
				{
					global::GeoEngine.Core.GXNet.CSYS.Abort(string.Format(base._("Error executing the the \"Draw EMF File\" GX ({0})"), exception.Message));
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting None keeps the dialog open when validation fails. On an exception the
				// message is shown and the form is not closed, because this button has no
				// DialogResult of its own.
				if (!base.bValidateDialog())
				{
					base.DialogResult = DialogResult.None;
				}
				else
				{
					this.ini.SyncDiskToMatchCurrentControls();
					string emfFile = "";
					this.m_sEMF.GetFilePath(ref emfFile);
					global::GeoEngine.Core.GXNet.CSYS.SetString("DRAWEMF", "EMF", emfFile);
					base.Close();
					base.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				global::GeoEngine.Core.GXNet.CSYS.iClearErrAP();
			}
		}

		/// <summary>
		/// Each value must be set, and both sizes must be at least zero. The far corner is location
		/// plus size, so location 100,200 with size 30 by 40 gives a box from 100,200 to 130,240.
		/// </summary>
		private void Execute()
		{
			string emfFile = "";
			global::GeoEngine.Core.GXNet.CSYS.GtString("DRAWEMF", "EMF", ref emfFile);
			double locX = global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "LOCX");
			if (locX == -1E+32)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(base._("DRAWEMF.LOCX Undefined"));
			}
			double locY = global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "LOCY");
			if (locY == -1E+32)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(base._("DRAWEMF.LOCY Undefined"));
			}
			double sizeX = global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "SIZEX");
			if (sizeX == -1E+32)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(base._("DRAWEMF.SIZEX Undefined"));
			}
			else if (sizeX < 0.0)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(string.Format(base._("Invalid value for DRAWEMF.SIZEX : {0}"), sizeX));
			}
			double sizeY = global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "SIZEY");
			if (sizeY == -1E+32)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(base._("DRAWEMF.SIZEY Undefined"));
			}
			else if (sizeY < 0.0)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(string.Format(base._("Invalid value for DRAWEMF.SIZEY : {0}"), sizeY));
			}
			double maxX = locX + sizeX;
			double maxY = locY + sizeY;
			int destination = global::GeoEngine.Core.GXNet.CSYS.iGetInt("DRAWEMF", "DESTINATION");
			// For a new map, the extent is handed to defmap.gx through XYRANGE. In batch mode the
			// map name comes from DEFMAP.NEWMAP, falling back to the file name part when that is
			// empty. NEWMAP is then cleared so a later run does not reuse it. A result of 1 from
			// defmap.gx cancels the run.
			if (destination == 1)
			{
				string mapName = "";
				global::GeoEngine.Core.GXNet.CSYS.SetReal("XYRANGE", "MIN_X", locX);
				global::GeoEngine.Core.GXNet.CSYS.SetReal("XYRANGE", "MIN_Y", locY);
				global::GeoEngine.Core.GXNet.CSYS.SetReal("XYRANGE", "MAX_X", maxX);
				global::GeoEngine.Core.GXNet.CSYS.SetReal("XYRANGE", "MAX_Y", maxY);
				if (global::GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)
				{
					global::GeoEngine.Core.GXNet.CSYS.GtString("DEFMAP", "NEWMAP", ref mapName);
					if (mapName.Length == 0)
					{
						global::GeoEngine.Core.GXNet.CSTR.IFileNamePart(emfFile, ref mapName, 0);
					}
					global::GeoEngine.Core.GXNet.CSYS.SetString("DEFMAP", "NEWMAP", "");
				}
				else
				{
					global::GeoEngine.Core.GXNet.CSTR.IFileNamePart(emfFile, ref mapName, 0);
				}
				global::GeoEngine.Core.GXNet.CSYS.SetString("DEFMAP", "MAP", mapName);
				if (global::GeoEngine.Core.GXNet.CSYS.iRunGX(this, "defmap.gx") == 1)
				{
					global::GeoEngine.Core.GXNet.CSYS.Cancel();
				}
			}
			// Draws into whichever map is current at this point; the view is disposed before the
			// map is unlocked.
			this.hEMAP = global::Ixritra.Desktop.GXNet.CEMAP.Current();
			this.hMAP = this.hEMAP.Lock();
			global::GeoEngine.Core.GXNet.CMVIEW cmview = global::GeoEngine.Core.GXNet.CMVIEW.Create(this.hMAP, "*Data", 2);
			// The group name is "EMF_" followed by the lowercased file name without its extension,
			// so "Site.emf" gives "EMF_site"; names longer than 1040 characters are cut to that
			// length.
			string groupName = string.Format("EMF_{0}", Path.GetFileNameWithoutExtension(emfFile).ToLower());
			string shortGroupName = (groupName.Length > 1040) ? groupName.Substring(0, 1040) : groupName;
			cmview.StartGroup(shortGroupName, 1);
			cmview.EMFObject(locX, locY, maxX, maxY, emfFile);
			cmview.Dispose();
			this.hEMAP.UnLock();
		}

		private void btSelectArea_Click(object sender, EventArgs e)
		{
			// Closing with the flag set sends Run's loop into area selection instead of ending it.
			this.m_bSelect = true;
			base.Close();
		}

		private void btPrevious_Click(object sender, EventArgs e)
		{
			// Refills the fields with the last committed values from the unprefixed keys that Run
			// stores after OK.
			this.tbLocX.SetValue(global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "LOCX"));
			this.tbLocY.SetValue(global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "LOCY"));
			this.tbSizeX.SetValue(global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "SIZEX"));
			this.tbSizeY.SetValue(global::GeoEngine.Core.GXNet.CSYS.rGetReal("DRAWEMF", "SIZEY"));
		}

		private void cbDestination_SelectedValueChanged(object sender, EventArgs e)
		{
			// Dragging an area needs an existing map, so the area button is enabled only for index
			// 0, the current map.
			this.btSelectArea.Enabled = (this.cbDestination.SelectedIndex == 0);
		}

		/// <summary>
		/// Returns the dragged box as a location and a size. The run aborts when the map has no
		/// "*Data" view and cancels when the box is not completed. The map is unlocked before the
		/// box is requested, and bMessage adds an explanatory prompt first.
		/// </summary>
		private void SelectArea(ref double dLocX, ref double dLocY, ref double dSizeX, ref double dSizeY, bool bMessage)
		{
			global::Ixritra.Desktop.GXNet.CEMAP cemap = global::Ixritra.Desktop.GXNet.CEMAP.Current();
			global::GeoEngine.Core.GXNet.CMAP cmap = cemap.Lock();
			if (cmap.iExistView("*Data") == 0)
			{
				global::GeoEngine.Core.GXNet.CSYS.Abort(base._("No data views are available in your map."));
			}
			cemap.UnLock();
			if (bMessage)
			{
				global::GeoEngine.Core.GXNet.CSYS.DisplayMessage(base._("Define Area"), base._("Use the mouse to define an area on the map in which to place the emf"));
			}
			cemap.iSetCurrentView("*Data");
			double maxX = 0.0;
			double minY = 0.0;
			double minX = 0.0;
			double maxY = 0.0;
			// iGetBox fills its arguments as min X, min Y, max X, max Y. For example, a box from
			// 10,20 to 60,45 gives location 10,20 and size 50 by 25.
			if (cemap.iGetBox(base._("Define the area in which to place the emf"), ref minX, ref minY, ref maxX, ref maxY) != 0)
			{
				global::GeoEngine.Core.GXNet.CSYS.Cancel();
			}
			dLocX = minX;
			dLocY = minY;
			dSizeX = maxX - minX;
			dSizeY = maxY - minY;
		}
	}
}
