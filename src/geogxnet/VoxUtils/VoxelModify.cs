// VoxelModify, the dialog VoxStat shows: the voxel's georeferencing
// as VoxStat's LoadVoxelProperties puts it in the VOXSTAT group (cell sizes DX/DY/DZ,
// origin X0/Y0/Z0, rotation RX/RY/RZ, Z inverted INV), editable; OK (or a batch run) writes them to
// the voxel named in VOXSTAT/VOXEL and sets VOXSTAT/MODIFIED; "Coordinate System..." asks VoxStat
// for the coordinate-system wizard, whose projection (the caller's CIPJ) is then written with them.
using System;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
	[Translation("core", "GX/Voxel")]
	public class VoxelModify : BaseForm
	{
		private readonly CIPJ hIPJ;
		private System.ComponentModel.IContainer components;
		private INI ini;
		private CheckBoxControl checkBoxInverted;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnCoordSys;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;

		/// <summary>True when VoxStat comes back from the coordinate-system wizard: the caller's projection holds
		/// the wizard's edits, and the entries are those synced when "Coordinate System..." was pressed.</summary>
		public bool IsComingFromCoordSysWizard { get; set; }

		/// <summary>True if "Coordinate System..." was pressed.</summary>
		public bool CoordinateSystemRequested { get; set; }

		public VoxelModify(CIPJ ipj)
		{
			hIPJ = ipj;
			InitializeComponent();
			TranslateControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ini = new INI(this.components);
			this.ini.ContainerControl = this;
			this.ini.GroupName = "VOXSTAT";
			this.ini.GSColorParameters = new GSColorParameter[0];
			this.ini.RealParameters = new RealParameter[0];

			string[,] items = {
				{ "DX", "X cell sizes" }, { "DY", "Y cell sizes" }, { "DZ", "Z cell sizes" },
				{ "X0", "X origin" }, { "Y0", "Y origin" }, { "Z0", "Z origin" },
				{ "RX", "X rotation (roll)" }, { "RY", "Y rotation (pitch)" }, { "RZ", "Z rotation" } };
			int y = 10;
			StringParameter[] parameters = VoxelStats.AddRows(this, items, false, ref y);
			this.ini.StringParameters = parameters;

			this.checkBoxInverted = new CheckBoxControl();
			this.checkBoxInverted.Name = "checkBoxInverted";
			this.checkBoxInverted.Text = "Z inverted (down)";
			this.checkBoxInverted.Location = new System.Drawing.Point(170, y);
			this.checkBoxInverted.Size = new System.Drawing.Size(250, 23);
			this.Controls.Add(this.checkBoxInverted);
			IntParameter inverted = new IntParameter();
			inverted.BuddyControl = this.checkBoxInverted;
			inverted.DefaultValue = 0;
			inverted.Name = "INV";
			this.ini.IntParameters = new IntParameter[] { inverted };
			y += 30;

			this.m_btnCoordSys = VoxelStats.AddButton("m_btnCoordSys", "Coordinate System...", 10, this.m_btnCoordSys_Click);
			this.m_btnOK = VoxelStats.AddButton("m_btnOK", "OK", 150, this.m_btnOK_Click);
			this.m_btnCancel = VoxelStats.AddButton("m_btnCancel", "Cancel", 290, null);
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			this.m_panelButtons = new PanelControl();
			this.m_panelButtons.Name = "m_panelButtons";
			this.m_panelButtons.Location = new System.Drawing.Point(10, y + 10);
			this.m_panelButtons.Size = new System.Drawing.Size(420, 35);
			this.m_panelButtons.Controls.Add(this.m_btnCoordSys);
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_panelButtons);

			this.AcceptButton = this.m_btnOK;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(440, y + 55);
			this.Name = "VoxelModify";
			this.Text = "Modify Voxel";
			this.HelpTopicID = "GXHELP.voxstat_gx";
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();
			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Shows the dialog in an interactive session (OK writes the voxel); a batch run writes the
		/// VOXSTAT values to the voxel at once and leaves the DialogResult None, which ends VoxStat's chain.
		/// Not a GX entry: it is built on VoxStat's projection.
		/// </summary>
		public void Run()
		{
			try
			{
				InitializeForm();
				if (CSYS.iInteractive() != 0)
				{
					ShowDialog();
				}
				else
				{
					ini.RefreshControls();
					Execute();
				}
			}
			catch (ApplicationException e)
			{
				if (e.Message.Length > 0)
				{
					CSYS.Abort(e.Message);
				}
			}
			catch (Exception e)
			{
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}
		}

		/// <summary>
		/// Writes cell sizes, origin, rotation and Z direction (and the projection, after the
		/// wizard) to the voxel. A cell-size entry is one size for all cells or one size a cell.
		/// An inverted voxel shows its origin's Z negated (LoadVoxelProperties): it is negated back.
		/// </summary>
		private void Execute()
		{
			string voxel = string.Empty;
			CSYS.GtString(TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref voxel);

			double x0 = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("X0"));
			double y0 = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("Y0"));
			double z0 = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("Z0"));
			double rx = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RX"));
			double ry = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RY"));
			double rz = CSYS.rGetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RZ"));
			bool inverted = CSYS.iGetInt(TranslateForm._n("VOXSTAT"), TranslateForm._n("INV")) == 1;
			if (x0 == CSYS.rDUMMY || y0 == CSYS.rDUMMY || z0 == CSYS.rDUMMY)
			{
				CSYS.Abort(_("The voxel origin must be given."));
			}
			if (inverted)
			{
				z0 = -z0;
			}

			using (CVOX hVox = CVOX.Create(voxel))
			using (CVV vvX = CVV.Create(VVE.GS_DOUBLE, 0))
			using (CVV vvY = CVV.Create(VVE.GS_DOUBLE, 0))
			using (CVV vvZ = CVV.Create(VVE.GS_DOUBLE, 0))
			{
				int type = 0, array = 0, nx = 0, ny = 0, nz = 0;
				hVox.GetInfo(ref type, ref array, ref nx, ref ny, ref nz);
				FillCellSizes(vvX, "DX", nx);
				FillCellSizes(vvY, "DY", ny);
				FillCellSizes(vvZ, "DZ", nz);

				if (rx != CSYS.rDUMMY && rx != 0.0 || ry != CSYS.rDUMMY && ry != 0.0 || rz != CSYS.rDUMMY && rz != 0.0 || inverted)
				{
					hIPJ.Set3DView(x0, y0, z0, Zero(rx), Zero(ry), Zero(rz), 1.0, 1.0, inverted ? -1.0 : 1.0);
				}
				else
				{
					hIPJ.ClearOrientation();
				}
				hVox.SetLocation(x0, y0, z0, vvX, vvY, vvZ);
				hVox.SetIPJ(hIPJ);
			}

			CSYS.SetInt(TranslateForm._n("VOXSTAT"), TranslateForm._n("MODIFIED"), 1);
		}

		private static double Zero(double angle)
		{
			return angle == CSYS.rDUMMY ? 0.0 : angle;
		}

		private void FillCellSizes(CVV vv, string name, int count)
		{
			string text = string.Empty;
			CSYS.GtString(TranslateForm._n("VOXSTAT"), name, ref text);
			string[] sizes = text.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			double size = 0.0;
			for (int i = 0; i < count; i++)
			{
				if ((i < sizes.Length && !double.TryParse(sizes[i], NumberStyles.Float, CultureInfo.InvariantCulture, out size)) || size <= 0.0)
				{
					CSYS.Abort(string.Format(_("The cell sizes {0} must be one positive size, or one a cell."), name));
				}
				vv.SetReal(i, size);
			}
		}

		private bool DoOKButtonHandling()
		{
			try
			{
				if (!bValidateDialog())
				{
					this.DialogResult = DialogResult.None;
					return false;
				}
				ini.SyncDiskToMatchCurrentControls();
				return true;
			}
			catch (Exception e)
			{
				if (e.Message.Length > 0)
				{
					MessageBox.Show(e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
				return false;
			}
		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			if (!DoOKButtonHandling())
			{
				return;
			}
			try
			{
				Execute();
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP();
			}
		}

		private void m_btnCoordSys_Click(object sender, EventArgs e)
		{
			if (DoOKButtonHandling())
			{
				CoordinateSystemRequested = true;
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
