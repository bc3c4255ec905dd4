// VoxelStats, the dialog VoxStat shows: the statistics that
// VoxStat's LoadVoxelProperties puts in the VOXSTAT group (ST_ITEMS ... ST_STDDEV), read-only,
// with Back (to the properties dialog), Histogram, and Close, which ends VoxStat's dialog chain.
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
	/// <summary>
	/// A read-only dialog over the six VOXSTAT statistics strings. Its buttons only set a request
	/// flag and close, so the caller decides what follows from BackRequested,
	/// ShowHistogramRequested and the DialogResult. Its AddRows and AddButton helpers also lay out
	/// VoxelModify.
	/// </summary>
	[Translation("core", "GX/Voxel")]
	public class VoxelStats : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private INI ini;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnBack;
		private ButtonControl m_btnHistogram;
		private ButtonControl m_btnClose;

		/// <summary>True if Back (return to the voxel properties) was pressed.</summary>
		public bool BackRequested { get; set; }

		/// <summary>True if Histogram was pressed.</summary>
		public bool ShowHistogramRequested { get; set; }

		public VoxelStats()
		{
			InitializeComponent();
			TranslateControls();
		}

		public VoxelStats(IntPtr pGeo)
			: base(pGeo)
		{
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
			this.ini.IntParameters = new IntParameter[0];
			this.ini.RealParameters = new RealParameter[0];

			string[,] items = {
				{ "ST_ITEMS", "Valid items" }, { "ST_DUMMIES", "Dummy items" }, { "ST_MIN", "Minimum" },
				{ "ST_MAX", "Maximum" }, { "ST_MEAN", "Mean" }, { "ST_STDDEV", "Standard deviation" } };
			int y = 10;
			StringParameter[] parameters = AddRows(this, items, true, ref y);
			this.ini.StringParameters = parameters;

			this.m_btnBack = AddButton("m_btnBack", "< Back", 10, this.m_btnBack_Click);
			this.m_btnHistogram = AddButton("m_btnHistogram", "Histogram", 150, this.m_btnHistogram_Click);
			this.m_btnClose = AddButton("m_btnClose", "Close", 290, null);
			this.m_btnClose.DialogResult = DialogResult.Cancel;
			this.m_panelButtons = new PanelControl();
			this.m_panelButtons.Name = "m_panelButtons";
			this.m_panelButtons.Location = new System.Drawing.Point(10, y + 10);
			this.m_panelButtons.Size = new System.Drawing.Size(420, 35);
			this.m_panelButtons.Controls.Add(this.m_btnBack);
			this.m_panelButtons.Controls.Add(this.m_btnHistogram);
			this.m_panelButtons.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_panelButtons);

			this.CancelButton = this.m_btnClose;
			this.ClientSize = new System.Drawing.Size(440, y + 55);
			this.Name = "VoxelStats";
			this.Text = "Voxel Statistics";
			this.HelpTopicID = "GXHELP.voxstat_gx";
		}

		/// <summary>A label and an edit a VOXSTAT string, one row each from y on (VoxelStats, VoxelModify).</summary>
		internal static StringParameter[] AddRows(Control form, string[,] items, bool readOnly, ref int y)
		{
			// There is one row per entry of items' first dimension, and y moves down 30 for each
			// row, so it comes back just below the last row. For example, six rows from y = 10 sit
			// at 10, 40, ..., 160 and y returns as 190. The caller puts its next control there:
			// the button panel at 200, with a client height of 245.
			StringParameter[] parameters = new StringParameter[items.GetLength(0)];
			for (int i = 0; i < parameters.Length; i++, y += 30)
			{
				LabelControl label = new LabelControl();
				label.Name = "labelControl" + items[i, 0];
				label.Text = items[i, 1];
				label.Location = new System.Drawing.Point(10, y);
				label.Size = new System.Drawing.Size(150, 23);
				EditStringControl edit = new EditStringControl();
				edit.Name = "editStringControl" + items[i, 0];
				// A read-only row is neither required nor validated, so empty statistics never
				// stop this dialog; an editable row, as in VoxelModify, must be filled in.
				edit.ReadOnly = readOnly;
				edit.Required = !readOnly;
				edit.DoValidation = !readOnly;
				edit.Location = new System.Drawing.Point(170, y);
				edit.Size = new System.Drawing.Size(250, 23);
				label.BuddyControl = edit;
				form.Controls.Add(label);
				form.Controls.Add(edit);
				parameters[i] = new StringParameter();
				parameters[i].BuddyControl = edit;
				parameters[i].DefaultValue = "";
				parameters[i].Name = items[i, 0];
			}
			return parameters;
		}

		internal static ButtonControl AddButton(string name, string text, int x, EventHandler click)
		{
			ButtonControl button = new ButtonControl();
			button.Name = name;
			button.Text = text;
			// The y here is within the button panel: 130-wide buttons at x = 10, 150 and 290 leave
			// 10 pixels between them.
			button.Location = new System.Drawing.Point(x, 5);
			button.Size = new System.Drawing.Size(130, 23);
			// With a null handler, a button acts only through its DialogResult, as Close does.
			if (click != null)
			{
				button.Click += click;
			}
			return button;
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();
			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Shows the statistics in an interactive session. In batch mode nothing is shown and the
		/// DialogResult stays None, which ends VoxStat's chain.
		/// </summary>
		[CGX("")]
		public void Run()
		{
			try
			{
				InitializeForm();
				// Outside an interactive session the dialog is not shown, so DialogResult stays
				// None and neither request flag is set.
				if (CSYS.iInteractive() != 0)
				{
					ShowDialog();
				}
			}
			catch (ApplicationException e)
			{
				// An ApplicationException with an empty message ends Run without an abort.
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

		private void m_btnBack_Click(object sender, EventArgs e)
		{
			// Back and Histogram both close with OK, so only the flags tell them apart; Close
			// gives Cancel.
			BackRequested = true;
			this.DialogResult = DialogResult.OK;
		}

		private void m_btnHistogram_Click(object sender, EventArgs e)
		{
			ShowHistogramRequested = true;
			this.DialogResult = DialogResult.OK;
		}
	}
}
