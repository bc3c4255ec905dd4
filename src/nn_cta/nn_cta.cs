/*
 * Runs a neural-network targeting job inside the host GX environment. Run asks for a grid folder,
 * fills the dialog with the .grd and .gdb files it finds and restores earlier choices from the
 * settings store under the DUONN2 group. ok_btn_Click writes every control back to that store and
 * calls Execute, which reads the same keys back. Execute samples training grids at the kept cells
 * of a target grid, reads simulation grids cell by cell, trains FCNN, LMNN or both, and writes the
 * clamped predictions with X and Y into a new database. Run must come before the OK click, because
 * it sets sGridPath and allocates the arrays Execute fills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Ixritra.DotNetTools
{
	/// <summary>
	/// A modal form hosted by the GX runtime. One instance carries the chosen folders, grid lists
	/// and open GX handles from Run through ok_btn_Click to Execute, so these fields are state
	/// shared by those three methods.
	/// </summary>
	public class nn_cta : GXNETWindowsForm.GXNETWindowsForm
	{
		/// <summary>
		/// Number of input slots on the form: ten training grids, ten simulation grids and ten
		/// weights. Execute later resizes sTrain and sSim to three times this, because each slot
		/// can be repeated up to its weight of 3.
		/// </summary>
		const int MAX_GRIDS = 10;
		/// <summary>
		/// Sizes of the tuning arrays sTune/iTune, sTuneFC/iTuneFC and sTuneLM/dTuneLM. dTuneLM
		/// holds the input function, output function, epoch limit and error goal in that order,
		/// hence four entries.
		/// </summary>
		const int NUM_CONTROLS_GEN = 3;
		const int NUM_CONTROLS_FC = 1;
		const int NUM_CONTROLS_LM = 4;

		/// <summary>
		/// Wraps the host handle passed to the IntPtr constructor. It stays null when the form is
		/// built with the parameterless constructor, and it is released both in Dispose and at the
		/// end of Execute.
		/// </summary>
		private Ixritra.Desktop.GXNet.CGX_NET m_hGxNet;
		/// <summary>
		/// Grid image handle reused for each grid in turn. Execute opens the target, then the first
		/// simulation grid, then each training and simulation grid, reassigning this field each
		/// time, so rGetZ and ReadV read from the grid opened most recently.
		/// </summary>
		private GeoEngine.Core.GXNet.CIMG hIMG;
		/// <summary>
		/// Output database that Execute creates and then opens. The X, Y and NNsimCH channels are
		/// written to it, and it is disposed before the finished database is loaded through CEDB.
		/// </summary>
		private GeoEngine.Core.GXNet.CDB hDB;
		/// <summary>
		/// Set from CEDB.Load(sNewDB) as the last GX step of a successful Execute.
		/// </summary>
		private Ixritra.Desktop.GXNet.CEDB hEDB;
		/// <summary>
		/// Value vectors for the output. hVVX and hVVY collect the coordinates of each valid
		/// simulation cell in scan order. hVVZ first serves as the buffer ReadV fills and is later
		/// recreated to hold the predictions.
		/// </summary>
		private GeoEngine.Core.GXNet.CVV hVVX;
		private GeoEngine.Core.GXNet.CVV hVVY;
		private GeoEngine.Core.GXNet.CVV hVVZ;

		/// <summary>
		/// Working directory reported by CSYS.IGetDirectory. Existing .gdb names are listed from
		/// it, and the output database path is built by appending the entered name to it.
		/// </summary>
		string sLocalPath = "";
		/// <summary>
		/// Folder chosen in Run's folder dialog. Every training, simulation and target name is
		/// joined to it with a backslash, and the browse handlers cut its length off the picked
		/// file names.
		/// </summary>
		string sGridPath = "";

		/// <summary>
		/// Log created by Execute as NN_CTA_log.txt in the process's current directory. It records
		/// resolved paths, grid geometry and cell counts, and it is closed in Execute's finally
		/// block.
		/// </summary>
		StreamWriter LogFile;

		/// <summary>
		/// Grid names per slot. After Run they hold bare names restored from the store. Execute
		/// turns them into full paths and then replaces sTrain and sSim with the weight-expanded
		/// lists of length 30.
		/// </summary>
		string[] sTrain;
		string[] sSim;
		/// <summary>
		/// Weight text per slot as stored under NN_WEIGHT_0 to NN_WEIGHT_9; Execute accepts only
		/// "1", "2" or "3".
		/// </summary>
		string[] sWeight;
		/// <summary>
		/// Algorithm name exactly as listed in nnSelect_cmbox; Execute compares it against those
		/// literal strings to choose NumModels.
		/// </summary>
		string sNN;
		string sTarget;
		string sNewDB;
		/// <summary>
		/// Tuning text read from NN_TUNE_0..2, NN_TUNEFC_0 and NN_TUNELM_0..3, which Execute
		/// converts into iTune, iTuneFC and dTuneLM.
		/// </summary>
		string[] sTune;
		string[] sTuneFC;
		string[] sTuneLM;
		/// <summary>
		/// Nothing in this class assigns it, so it keeps the default 0. Execute compares the
		/// target-cell counter zelem against it.
		/// </summary>
		int zero_int;

		/// <summary>
		/// Designer controls. Each slot N has a training combo tGridN, a simulation combo sGridN
		/// and a weight combo wN. Each combo's text goes to a zero-based key, so slot 1 maps to
		/// NN_TRAIN_0, NN_SIM_0 and NN_WEIGHT_0.
		/// </summary>
		private Button cancel_btn;
		private Button ok_btn;
		private Label input_grids_dir_lbl;
		private Label dir_inputs_selected_lbl;
		private GroupBox input_grpbox;
		private ComboBox sGrid1_cmbox;
		private Label sGrid1_lbl;
		private Button tGrid1_browse_btn;
		private ComboBox tGrid1_cmbox;
		private Label tGrid1_lbl;
		private Button sGrid1_browse_btn;
		private Label w1_lbl;
		private ComboBox w1_cmbox;
		private Label tGrid2_lbl;
		private ComboBox tGrid2_cmbox;
		private ComboBox tGrid3_cmbox;
		private Label tGrid3_lbl;
		private Button tGrid2_browse_btn;
		private Button tGrid3_browse_btn;
		private Button tGrid4_browse_btn;
		private ComboBox tGrid4_cmbox;
		private Label tGrid4_lbl;
		private Button tGrid5_browse_btn;
		private ComboBox tGrid5_cmbox;
		private Label tGrid5_lbl;
		private ComboBox tGrid6_cmbox;
		private Label tGrid6_lbl;
		private Button tGrid6_browse_btn;
		private Label tGrid7_lbl;
		private Button tGrid7_browse_btn;
		private ComboBox tGrid7_cmbox;
		private ComboBox tGrid9_cmbox;
		private Label tGrid9_lbl;
		private Button tGrid8_browse_btn;
		private ComboBox tGrid8_cmbox;
		private Label tGrid8_lbl;
		private Button tGrid9_browse_btn;
		private Button tGrid10_browse_btn;
		private ComboBox tGrid10_cmbox;
		private Label tGrid10_lbl;
		private ComboBox sGrid2_cmbox;
		private Label sGrid2_lbl;
		private Label w2_lbl;
		private Button sGrid2_browse_btn;
		private ComboBox w2_cmbox;
		private Label sGrid3_lbl;
		private Label w3_lbl;
		private Button sGrid3_browse_btn;
		private ComboBox sGrid3_cmbox;
		private ComboBox w3_cmbox;
		private ComboBox sGrid4_cmbox;
		private Label sGrid4_lbl;
		private ComboBox w4_cmbox;
		private Label w4_lbl;
		private Button sGrid4_browse_btn;
		private Button sGrid5_browse_btn;
		private ComboBox sGrid5_cmbox;
		private Label sGrid5_lbl;
		private Label w5_lbl;
		private Label sGrid6_lbl;
		private ComboBox w5_cmbox;
		private Button sGrid6_browse_btn;
		private ComboBox sGrid6_cmbox;
		private ComboBox w6_cmbox;
		private Label w6_lbl;
		private Button sGrid7_browse_btn;
		private ComboBox sGrid7_cmbox;
		private Label sGrid7_lbl;
		private Label w7_lbl;
		private ComboBox w7_cmbox;
		private ComboBox w8_cmbox;
		private Label w8_lbl;
		private Button sGrid8_browse_btn;
		private ComboBox sGrid8_cmbox;
		private Label sGrid8_lbl;
		private ComboBox w9_cmbox;
		private Label w9_lbl;
		private Button sGrid9_browse_btn;
		private ComboBox sGrid9_cmbox;
		private Label sGrid9_lbl;
		private Label w10_lbl;
		private Button sGrid10_browse_btn;
		private ComboBox sGrid10_cmbox;
		private Label sGrid10_lbl;
		private ComboBox w10_cmbox;
		private GroupBox target_areas_grpbx;
		private Button targetGrid_browse_btn;
		private ComboBox targetGrid_cmbox;
		private Label targetGrid_lbl;
		private GroupBox fcnn_grpbx;
		private ComboBox outFC_cmbox;
		private Label outFC_lbl;
		private GroupBox lmnn_grpbx;
		private ComboBox inTF_cmbox;
		private Label inTF_lbl;
		private ComboBox outTF_cmbox;
		private Label outTF_lbl;
		private TextBox sseGoal_txtbox;
		private Label sseGoal_lbl;
		private TextBox maxEpoch_txtbox;
		private Label maxEpoch_lbl;
		private GroupBox output_grpbx;
		private Label nnSelect_lbl;
		private ComboBox nnSelect_cmbox;
		private Button outDB_browse_btn;
		private ComboBox outDB_cmbox;
		private Label outDB;
		/// <summary>
		/// One file dialog per browse button, each filtered to .grd; tgOpenFileDialog serves the
		/// target grid and outDB_saveFileDialog the output database.
		/// </summary>
		private OpenFileDialog tOpenFileDialog1;
		private OpenFileDialog tOpenFileDialog2;
		private OpenFileDialog tOpenFileDialog3;
		private OpenFileDialog tOpenFileDialog4;
		private OpenFileDialog tOpenFileDialog5;
		private OpenFileDialog tOpenFileDialog6;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private OpenFileDialog tOpenFileDialog7;
		private OpenFileDialog tOpenFileDialog8;
		private OpenFileDialog tOpenFileDialog9;
		private OpenFileDialog tOpenFileDialog10;
		private OpenFileDialog sOpenFileDialog1;
		private OpenFileDialog sOpenFileDialog2;
		private OpenFileDialog sOpenFileDialog3;
		private OpenFileDialog sOpenFileDialog4;
		private OpenFileDialog sOpenFileDialog5;
		private OpenFileDialog sOpenFileDialog6;
		private OpenFileDialog sOpenFileDialog7;
		private OpenFileDialog sOpenFileDialog8;
		private OpenFileDialog sOpenFileDialog9;
		private OpenFileDialog sOpenFileDialog10;
		private FolderBrowserDialog folderBrowserDialog;
		private OpenFileDialog tgOpenFileDialog;
		private SaveFileDialog outDB_saveFileDialog;

		/// <summary>
		/// Only builds the controls. The option lists and saved values are filled later by Run.
		/// </summary>
		public nn_cta()
		{
			InitializeComponent();
			// Shows the hosting application's startup folder joined with nn_cta.dll in the status
			// bar.
			toolStripStatusLabel1.Text = System.Windows.Forms.Application.StartupPath + "\\" + "nn_cta.dll";
		}

		/// <summary>
		/// Used when a host handle is passed in. It builds the form through the parameterless
		/// constructor first, then wraps the handle so Dispose and Execute can release it.
		/// </summary>
		public nn_cta(IntPtr i) : this()
		{
			m_hGxNet = new Ixritra.Desktop.GXNet.CGX_NET(i);
		}

		/// <summary>
		/// Releases the host wrapper under a lock on the form and nulls the field, so a second call
		/// finds null and skips that Dispose. The base form is disposed afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			lock (this)
			{
				if (m_hGxNet != null)
					m_hGxNet.Dispose();
				m_hGxNet = null;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Entry point marked with the GX attribute. It resets the per-run arrays, asks for the
		/// grid folder, fills every combo and restores previous entries from the DUONN2 settings.
		/// It then shows the form modally when the session is interactive.
		/// </summary>
		[GeoEngine.Core.GXNet.CGXAttribute("")]
		public void Run()
		{
			// New arrays on each run, so values from an earlier run on the same instance are
			// dropped. Execute later swaps sTrain and sSim for longer arrays.
			sTrain = new string[MAX_GRIDS];
			sSim = new string[MAX_GRIDS];
			sWeight = new string[MAX_GRIDS];
			sTune = new string[NUM_CONTROLS_GEN];
			sTuneFC = new string[NUM_CONTROLS_FC];
			sTuneLM = new string[NUM_CONTROLS_LM];

			// Array.Initialize does nothing for reference element types, so these string elements
			// stay null until the GtString calls below fill them.
			sTrain.Initialize();
			sSim.Initialize();
			sWeight.Initialize();
			sTune.Initialize();
			sTuneFC.Initialize();
			sTuneLM.Initialize();

			sNN = "";
			sTarget = "";
			sNewDB = "";

			sLocalPath = "";
			// Fills sLocalPath with the working directory; the folder dialog's start point and the
			// .gdb listing both depend on it.
			GeoEngine.Core.GXNet.CSYS.IGetDirectory(0, ref sLocalPath);

			string sMessage = "All training, simulation and target grids must be in a single directory;\n"
				+ 	"Either the local working directory or a folder somewhere else;\nPlease browse for the folder with the grids ....\n\nNN results GDB will always be written to the working directory!";
			GeoEngine.Core.GXNet.CSYS.DisplayMessage("Target Search by Neural Networks starts ...", sMessage);

			// Starts the folder browser in the working directory, so accepting it unchanged makes
			// the working directory the grid folder.
			folderBrowserDialog.SelectedPath = sLocalPath;

			// sGridPath is assigned only on OK. On cancel the run ends here.
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
			  dir_inputs_selected_lbl.Text = folderBrowserDialog.SelectedPath;
               sGridPath = folderBrowserDialog.SelectedPath;
			}
			else
				return;
			// Lists files directly in the chosen folder, not in its subfolders, so grids elsewhere
			// do not appear in the combos.
			string[] files = System.IO.Directory.GetFiles(sGridPath);

			foreach (string file in files)
			{
			  FileInfo fi = new FileInfo(file);
        		// The extension is upper-cased before comparing, so a.grd and B.GRD both qualify.
        		// Each match goes into all 21 grid combos, so any file can serve in any slot or as
        		// the target.
        		if (fi.Extension.ToUpper() == ".GRD")
				{
              		tGrid1_cmbox.Items.Add(fi.Name);
              		tGrid2_cmbox.Items.Add(fi.Name);
              		tGrid3_cmbox.Items.Add(fi.Name);
              		tGrid4_cmbox.Items.Add(fi.Name);
              		tGrid5_cmbox.Items.Add(fi.Name);
              		tGrid6_cmbox.Items.Add(fi.Name);
              		tGrid7_cmbox.Items.Add(fi.Name);
              		tGrid8_cmbox.Items.Add(fi.Name);
              		tGrid9_cmbox.Items.Add(fi.Name);
              		tGrid10_cmbox.Items.Add(fi.Name);
              		targetGrid_cmbox.Items.Add(fi.Name);
              		sGrid1_cmbox.Items.Add(fi.Name);
              		sGrid2_cmbox.Items.Add(fi.Name);
              		sGrid3_cmbox.Items.Add(fi.Name);
              		sGrid4_cmbox.Items.Add(fi.Name);
              		sGrid5_cmbox.Items.Add(fi.Name);
              		sGrid6_cmbox.Items.Add(fi.Name);
              		sGrid7_cmbox.Items.Add(fi.Name);
              		sGrid8_cmbox.Items.Add(fi.Name);
              		sGrid9_cmbox.Items.Add(fi.Name);
              		sGrid10_cmbox.Items.Add(fi.Name);
				}
			}

			// Existing .gdb files in the working directory become choices for the output name. The
			// combo still accepts typed text, so a new name can also be entered.
			files = System.IO.Directory.GetFiles(sLocalPath);

			foreach (string file in files)
			{

              FileInfo fi = new FileInfo(file);
              if (fi.Extension.ToUpper() == ".GDB")
                   outDB_cmbox.Items.Add(fi.Name);
			}

            //Combo Box Weights
            w1_cmbox.Items.Add("1");
            w1_cmbox.Items.Add("2");
            w1_cmbox.Items.Add("3");
            // Each weight combo offers 1 to 3 and starts at 1. Execute repeats a slot's grids that
            // many times, so a slot with weight 3 enters training three times.
            w1_cmbox.SelectedIndex=0;
            w2_cmbox.Items.Add("1");
            w2_cmbox.Items.Add("2");
            w2_cmbox.Items.Add("3");
            w2_cmbox.SelectedIndex=0;
            w3_cmbox.Items.Add("1");
            w3_cmbox.Items.Add("2");
            w3_cmbox.Items.Add("3");
            w3_cmbox.SelectedIndex=0;
            w4_cmbox.Items.Add("1");
            w4_cmbox.Items.Add("2");
            w4_cmbox.Items.Add("3");
            w4_cmbox.SelectedIndex=0;
            w5_cmbox.Items.Add("1");
            w5_cmbox.Items.Add("2");
            w5_cmbox.Items.Add("3");
            w5_cmbox.SelectedIndex=0;
            w6_cmbox.Items.Add("1");
            w6_cmbox.Items.Add("2");
            w6_cmbox.Items.Add("3");
            w6_cmbox.SelectedIndex=0;
            w7_cmbox.Items.Add("1");
            w7_cmbox.Items.Add("2");
            w7_cmbox.Items.Add("3");
            w7_cmbox.SelectedIndex=0;
            w8_cmbox.Items.Add("1");
            w8_cmbox.Items.Add("2");
            w8_cmbox.Items.Add("3");
            w8_cmbox.SelectedIndex=0;
            w9_cmbox.Items.Add("1");
            w9_cmbox.Items.Add("2");
            w9_cmbox.Items.Add("3");
            w9_cmbox.SelectedIndex=0;
            w10_cmbox.Items.Add("1");
            w10_cmbox.Items.Add("2");
            w10_cmbox.Items.Add("3");
            w10_cmbox.SelectedIndex=0;

            // The item texts double as identifiers. Execute matches NN_SELECT against these exact
            // strings, so any rewording here must be mirrored there. Unrecognised text falls
            // through to NumModels 0, the FC path.
            nnSelect_cmbox.Items.Add("Levenberg-Marquardt (LM)");
            nnSelect_cmbox.Items.Add("Fast Classification (FC)");
            nnSelect_cmbox.Items.Add("Combined LM & FC");
            nnSelect_cmbox.SelectedIndex=0;

            // The list order matches the codes Execute assigns: Pure Linear 0, Sigmoid 1,
            // Hyperbolic Tangent 2, Elliot's Function 3.
            outFC_cmbox.Items.Add("Pure Linear");
            outFC_cmbox.Items.Add("Sigmoid");
            outFC_cmbox.Items.Add("Hyperbolic Tangent");
            outFC_cmbox.Items.Add("Elliot's Function");
            outFC_cmbox.SelectedIndex=0;

            inTF_cmbox.Items.Add("Pure Linear");
            inTF_cmbox.Items.Add("Sigmoid");
            inTF_cmbox.Items.Add("Hyperbolic Tangent");
            inTF_cmbox.Items.Add("Elliot's Function");
            inTF_cmbox.SelectedIndex=0;

            // The LM output list has no Pure Linear entry, and Execute maps these three texts to
            // 1, 2 and 3. Index 1 preselects Hyperbolic Tangent, which Execute also uses when the
            // text reads default.
            outTF_cmbox.Items.Add("Sigmoid");
            outTF_cmbox.Items.Add("Hyperbolic Tangent");
            outTF_cmbox.Items.Add("Elliot's Function");
            outTF_cmbox.SelectedIndex=1;

            // Starting values for the epoch limit and the error goal. Execute falls back to the
            // same 500 and 0.001 when the text is empty or reads default.
            maxEpoch_txtbox.Text="500";
            sseGoal_txtbox.Text="0.001";

            // Restores the last saved choices. Each GtString fills its array slot by reference and
            // the combo text is set from it, so a saved name missing from the current folder still
            // shows as typed text.
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_0", ref sTrain[0]);
    		tGrid1_cmbox.Text = sTrain[0];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_1", ref sTrain[1]);
			tGrid2_cmbox.Text = sTrain[1];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_2", ref sTrain[2]);
			tGrid3_cmbox.Text = sTrain[2];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_3", ref sTrain[3]);
			tGrid4_cmbox.Text = sTrain[3];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_4", ref sTrain[4]);
			tGrid5_cmbox.Text = sTrain[4];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_5", ref sTrain[5]);
			tGrid6_cmbox.Text = sTrain[5];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_6", ref sTrain[6]);
			tGrid7_cmbox.Text = sTrain[6];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_7", ref sTrain[7]);
			tGrid8_cmbox.Text = sTrain[7];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_8", ref sTrain[8]);
			tGrid9_cmbox.Text = sTrain[8];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_9", ref sTrain[9]);
			tGrid10_cmbox.Text = sTrain[9];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TARGET", ref sTarget);
			targetGrid_cmbox.Text = sTarget;
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_0", ref sSim[0]);
			sGrid1_cmbox.Text = sSim[0];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_1", ref sSim[1]);
			sGrid2_cmbox.Text = sSim[1];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_2", ref sSim[2]);
			sGrid3_cmbox.Text = sSim[2];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_3", ref sSim[3]);
			sGrid4_cmbox.Text = sSim[3];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_4", ref sSim[4]);
			sGrid5_cmbox.Text = sSim[4];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_5", ref sSim[5]);
			sGrid6_cmbox.Text = sSim[5];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_6", ref sSim[6]);
			sGrid7_cmbox.Text = sSim[6];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_7", ref sSim[7]);
			sGrid8_cmbox.Text = sSim[7];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_8", ref sSim[8]);
			sGrid9_cmbox.Text = sSim[8];
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_9", ref sSim[9]);
			sGrid10_cmbox.Text = sSim[9];
            // Restores the saved output database name, which ok_btn_Click stores without the
            // working-directory part.
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_DB", ref sNewDB);
            outDB_cmbox.Text = sNewDB;
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SELECT", ref sNN);
			// Only an exact match with a listed algorithm replaces the default first entry, so an
			// empty or stale setting leaves Levenberg-Marquardt selected.
			if (nnSelect_cmbox.Items.Contains(sNN))
				nnSelect_cmbox.Text = sNN;
      
            // These tune keys are read here and again in Execute; ok_btn_Click does not write
            // them.
            GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_0", ref sTune[0]);
			GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_1", ref sTune[1]);
			GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_2", ref sTune[2]);

            // The form is shown only in an interactive session. Otherwise Run returns after
            // filling the controls, and Run itself does not call Execute.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
                try
                {
                    // Modal, so control stays here until the form closes. Closing happens either
                    // through ok_btn_Click calling Close or through the Cancel button, whose
                    // DialogResult ends the dialog.
                    this.ShowDialog();

                }
                catch (System.Exception ex)
                {
                    // Any exception thrown while the form is shown is reported in a message box
                    // instead of being passed back to the host.
                    MessageBox.Show("Failed to initialize nn_cta (" + ex.Message + ")");
                }
            }
		}

		/// <summary>
		/// Saves every control into the DUONN2 settings and then runs Execute, which reads them
		/// back; the store, not the controls, is Execute's input. Execute catches its own failures
		/// and returns, so Close is reached after a failed run as well as a finished one.
		/// </summary>
		private void ok_btn_Click(object sender, EventArgs e)
		{
			try
			{
				// Keys are zero-based while the controls are numbered from 1: tGrid1 goes to
				// NN_TRAIN_0 and tGrid10 to NN_TRAIN_9. Names are stored without the folder, which
				// Execute adds back.
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_0", tGrid1_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_1", tGrid2_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_2", tGrid3_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_3", tGrid4_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_4", tGrid5_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_5", tGrid6_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_6", tGrid7_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_7", tGrid8_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_8", tGrid9_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TRAIN_9", tGrid10_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TARGET", targetGrid_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_0", sGrid1_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_1", sGrid2_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_2", sGrid3_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_3", sGrid4_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_4", sGrid5_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_5", sGrid6_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_6", sGrid7_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_7", sGrid8_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_8", sGrid9_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SIM_9", sGrid10_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_DB", outDB_cmbox.Text);
				
				// Weight text is stored as typed. A value other than 1, 2 or 3 is rejected only
				// later, in Execute, which aborts the run.
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_0", w1_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_1", w2_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_2", w3_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_3", w4_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_4", w5_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_5", w6_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_6", w7_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_7", w8_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_8", w9_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_WEIGHT_9", w10_cmbox.Text);
				
				// Stored as the displayed text, which Execute compares literally to choose FC, LM
				// or both.
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_SELECT", nnSelect_cmbox.Text);
              
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TUNEFC_0", outFC_cmbox.Text);
              
				// LM settings go to NN_TUNELM_0..3 in the order Execute reads them: input
				// function, output function, epoch limit, error goal. The two text boxes are
				// stored unparsed.
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TUNELM_0", inTF_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TUNELM_1", outTF_cmbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TUNELM_2", maxEpoch_txtbox.Text);
				GeoEngine.Core.GXNet.CSYS.SetString("DUONN2", "NN_TUNELM_3", sseGoal_txtbox.Text);

				// Close follows Execute, so the dialog stays open during training and is dismissed
				// once Execute returns.
				Execute();

				Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
            }
		}

		/// <summary>
		/// Performs the whole run from the saved settings. It resolves paths and tuning values,
		/// expands the grids by weight and checks the counts. It then creates the database, samples
		/// the training grids at the kept target cells and reads the simulation grids over their
		/// valid cells. Finally it trains the selected networks, clamps the predictions to 0..1 and
		/// writes the X, Y and prediction channels. Any failure is shown as a message and ends the
		/// run, and the finally block still runs.
		/// </summary>
		private void Execute()
		{
			//== Variable Declaration =====================================================================================

			double[,] Tpoints = new double[1, 1];
			// One-element placeholders; each is replaced by a correctly sized array once the kept
			// and valid cell counts are known.
			double[,] Sim_XYZ = new double[1, 1];
			double[] Stimu = new double[1];
			double[] Ytest = new double[1];

			string sBuff = "";
			string sMessage;
			int numTrainGrids = 0;
			int numSimuGrids = 0;
			int x, y, z;
			double Xo, Yo, currImgVal;

			double[,] Ogrid2 = new double[1, 1];
			double[,] Tgrid2 = new double[1, 1];
			// Symbol handles for the X, Y and NNsimCH channels, in that order.
			int[] Symbs = new int[3];
			int iLine;
			int rows = 0, cols = 0;
			int Vcount = 0;
			int Zcount = 0;
			int Zcount2 = 0;
			int Vgcount = 0;
			int zelem;

			string[] sTrainIn, sSimIn;

			int counter = 0;
			// Counts the expanded training and simulation entries plus one for the target, and
			// serves as the progress total. Two filled slots with weights 2 and 1 give 2*2 + 2*1 +
			// 1 = 7.
			int two = 0;
			int NumModels;
			// Numeric weight per slot, 1 to 3, parsed from sWeight.
			int[] iWeights = new int[MAX_GRIDS];

			//== tune parameter declarations ==
			int[] iTune = new int[NUM_CONTROLS_GEN];
            int[] iTuneFC = new int[NUM_CONTROLS_FC];
			double[] dTuneLM = new double[NUM_CONTROLS_LM];

			//== Target grid ==
			int type = 0, xelem = 0, yelem = 0, kx = 0;
			double xsep = 0.0, ysep = 0.0, xorigin = 0.0, yorigin = 0.0;

			//== Simulation grid ==
			int typeS = 0, XS = 0, YS = 0, KXS = 0;
			double XsepS = 0.0, YsepS = 0.0, XoS = 0.0, YoS = 0.0;

			//== Current training / simulation grid ==
			int type0 = 0, Xelem = 0, Yelem = 0, KX0 = 0;
			double Xsep0 = 0.0, Ysep0 = 0.0, Xp_Start0 = 0.0, Yp_Start0 = 0.0;

			double dRot = 0.0, dBase = 0.0, dMult = 0.0;
			double val = 0.0;
			double Xp, Yp;

			try
			{
				try
				{
					// The relative name puts the log in the process's current directory and
					// replaces any earlier log. If it cannot be created the run stops here, and
					// the outer finally block still runs.
					LogFile = System.IO.File.CreateText("NN_CTA_log.txt");
				}
				catch(System.Exception ex){MessageBox.Show(ex.Message); return;}
				LogFile.WriteLine("NN Simulation Control Parameters Summary - " + DateTime.Now.ToString());
				LogFile.WriteLine("");

	            //==Training Grid Section==
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_0", ref sBuff);
              // A non-empty name becomes sGridPath, a backslash, then the name; an empty slot
              // stays empty and is dropped later by the weight loop. With sGridPath D:\g and name
              // a.grd the result is D:\g\a.grd.
              sTrain[0] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_1", ref sBuff);
              sTrain[1] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_2", ref sBuff);
              sTrain[2] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_3", ref sBuff);
              sTrain[3] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_4", ref sBuff);
              sTrain[4] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_5", ref sBuff);
              sTrain[5] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_6", ref sBuff);
              sTrain[6] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_7", ref sBuff);
              sTrain[7] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_8", ref sBuff);
              sTrain[8] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TRAIN_9", ref sBuff);
              sTrain[9] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TARGET", ref sBuff);
              // Unlike the slots, the target name is joined even when empty, so an empty target
              // gives the folder path followed by a backslash.
              sTarget = sGridPath + @"\" + sBuff;
			  LogFile.WriteLine("");
			  LogFile.WriteLine("Target grid:         " + sTarget );
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_0", ref sBuff);
              sSim[0] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_1", ref sBuff);
              sSim[1] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_2", ref sBuff);
              sSim[2] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_3", ref sBuff);
              sSim[3] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_4", ref sBuff);
              sSim[4] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_5", ref sBuff);
              sSim[5] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_6", ref sBuff);
              sSim[6] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_7", ref sBuff);
              sSim[7] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_8", ref sBuff);
              sSim[8] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SIM_9", ref sBuff);
              sSim[9] = sBuff.Length != 0 ? sGridPath + @"\" + sBuff : sBuff;

              //==Database Creation Section==
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_DB", ref sBuff);
              // The name is appended to the working directory without adding a separator; an empty
              // name stays empty, so the default output name below applies.
              sNewDB = sBuff.Length != 0 ? sLocalPath + sBuff : sBuff;
              // If a database with this name is loaded in the host, it is unloaded before it is
              // created again below.
              if (Ixritra.Desktop.GXNet.CEDB.iLoaded(sNewDB)==1)  
                  Ixritra.Desktop.GXNet.CEDB.UnLoad(sNewDB);
			  LogFile.WriteLine("");
			  LogFile.WriteLine("NN Simulation GDB:   " + sNewDB );

              // All ten weights are read, including those of empty slots, and each one must still
              // be 1, 2 or 3.
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_0", ref sWeight[0]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_1", ref sWeight[1]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_2", ref sWeight[2]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_3", ref sWeight[3]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_4", ref sWeight[4]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_5", ref sWeight[5]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_6", ref sWeight[6]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_7", ref sWeight[7]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_8", ref sWeight[8]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_WEIGHT_9", ref sWeight[9]);

                //NN algorithm
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_SELECT", ref sNN);

              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_0", ref sTune[0]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_1", ref sTune[1]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNE_2", ref sTune[2]);

              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNEFC_0", ref sTuneFC[0]);

              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNELM_0", ref sTuneLM[0]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNELM_1", ref sTuneLM[1]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNELM_2", ref sTuneLM[2]);
              GeoEngine.Core.GXNet.CSYS.GtString("DUONN2", "NN_TUNELM_3", ref sTuneLM[3]);

              // Any other text, an empty string included, aborts the run with the slot number
              // counted from 1.
              for (int i=0; i < MAX_GRIDS; i++)
              {
                if (sWeight[i]=="1")
                    iWeights[i]=1;
              	else if (sWeight[i]=="2")
					iWeights[i]=2;
              	else if (sWeight[i]=="3")
					iWeights[i]=3;
        		else
          		{
            		sBuff="ERROR:\tWeight #"+(i+1).ToString()+" is invalid.  Must be set to 1, 2, or 3.";
                	GeoEngine.Core.GXNet.CSYS.Abort(sBuff);
				}
              }      
              // Maps the algorithm text to NumModels: LM is 1, combined is 2, and FC or any
              // unrecognised text is 0.
              if (sNN == "Levenberg-Marquardt (LM)")
                 NumModels = 1;
              else if (sNN=="Combined LM & FC")
                 NumModels=2;
			  else
				NumModels=0;
			  LogFile.WriteLine("");
			  LogFile.WriteLine("NN Algorithm:        " + sNN );

              if (sTune[0]=="1 x 1" || sTune[0].ToLower()=="default")
                   iTune[0]=0;
			  else
					iTune[0]=0;
		  
			  LogFile.WriteLine("");
			  LogFile.WriteLine("iTune[0]:            " + (iTune[0]).ToString() );
              if (sTune[1]=="1 x 1" || sTune[1].ToLower()=="default")
                   iTune[1]=0;
			  else
					iTune[1]=0;
			  LogFile.WriteLine("iTune[1]:            " + (iTune[1]).ToString()  );
              if (sTune[2]=="1 x 1")
                   iTune[2]=0;
			  else
					iTune[2]=0;
			  LogFile.WriteLine("iTune[2]:            " + (iTune[2]).ToString() );
              // Maps the FC output function text to 0 to 3 in the order of the outFC list.
              // Unrecognised text falls back to 0, Pure Linear, without an error.
              if (sTuneFC[0]=="Pure Linear")
                   iTuneFC[0]=0;
              else if (sTuneFC[0]=="Sigmoid")
                   iTuneFC[0]=1;
              else if (sTuneFC[0]=="Hyperbolic Tangent")
                   iTuneFC[0]=2;
              else if (sTuneFC[0]=="Elliot's Function")
				   iTuneFC[0]=3;
			  else
					iTuneFC[0]=0;

			  // Maps the LM input function text to 0.0 to 3.0, with default meaning Pure Linear.
			  // Unrecognised text aborts only when an LM model is trained (NumModels 1 or 2); for
			  // FC alone it leaves 0.0.
			  if (sTuneLM[0]=="Pure Linear" || sTuneLM[0].ToLower()=="default")
				   dTuneLM[0]=0.0;
              else if (sTuneLM[0]=="Sigmoid")
                   dTuneLM[0]=1.0;
              else if (sTuneLM[0]=="Hyperbolic Tangent")
				   dTuneLM[0]=2.0;
              else if (sTuneLM[0]=="Elliot's Function")
				   dTuneLM[0]=3.0;
			  else if (NumModels==1 || NumModels==2)
				GeoEngine.Core.GXNet.CSYS.Abort("Please select a LM Input Transfer Function.");

			  // Output codes start at 1 because the list has no linear option, and default means
			  // Hyperbolic Tangent, 2.0. Unrecognised text aborts only for runs that train LM;
			  // otherwise dTuneLM[1] stays 0.0.
			  if (sTuneLM[1]=="Sigmoid")
					dTuneLM[1]=1.0;
				else if (sTuneLM[1]=="Hyperbolic Tangent" || sTuneLM[1].ToLower()=="default")
					dTuneLM[1]=2.0;
				else if (sTuneLM[1]=="Elliot's Function")
					dTuneLM[1]=3.0;
				else if (NumModels==1 || NumModels==2)
					GeoEngine.Core.GXNet.CSYS.Abort("Please select a LM Output Transfer Function.  Suggested function is Hyperbolic Tangent.");

		// Logs the transfer functions of the single model chosen; a combined run, NumModels 2,
		// writes neither block.
		if(NumModels==0)
		  switch(iTuneFC[0])
			{
			case 0: LogFile.WriteLine("FCNN output tranfer function: Pure Linear"); break;
			case 1: LogFile.WriteLine("FCNN output tranfer function: Sigmoid"); break;
			case 2: LogFile.WriteLine("FCNN outnput tranfer function: Hyperbolic Tangent"); break;
			case 3: LogFile.WriteLine("FCNN output tranfer function: Elliot's Function"); break;
			default: LogFile.WriteLine("Default."); break;
			}
		if(NumModels==1)
		 {
			switch((int) dTuneLM[0])
			{
			case 0: LogFile.WriteLine("LMNN input tranfer function: Pure Linear"); break;
			case 1: LogFile.WriteLine("LMNN input tranfer function: Sigmoid"); break;
			case 2: LogFile.WriteLine("LMNN input tranfer function: Hyperbolic Tangent"); break;
			case 3: LogFile.WriteLine("LMNN input tranfer function: Elliot's Function"); break;
			default: LogFile.WriteLine("Default."); break;
			}


			switch((int) dTuneLM[1])
			{
			case 0: break; // No Pure Linear option for LM Output
			case 1: LogFile.WriteLine("LMNN output tranfer function: Sigmoid"); break;
			case 2: LogFile.WriteLine("LMNN outnput tranfer function: Hyperbolic Tangent"); break;
			case 3: LogFile.WriteLine("LMNN output tranfer function: Elliot's Function"); break;
			default: LogFile.WriteLine("Default."); break;
			}
		}
			// Empty or default gives 500 epochs. Other text is parsed as a double and truncated,
			// so 250.9 becomes 250, and 0.5 truncates to 0 and aborts. Non-numeric text makes
			// double.Parse throw, and the outer catch reports it.
			if(sTuneLM[2].ToLower()=="default" || sTuneLM[2].Length<1)
				dTuneLM[2]=500;
			else
				{
				dTuneLM[2]=(int)double.Parse(sTuneLM[2]);
				if(dTuneLM[2]<1)
				  GeoEngine.Core.GXNet.CSYS.Abort("The maximum number of training epochs (cycles), must be a positive number.");
				}
			
			// Empty or default gives 0.001. Otherwise the sign is dropped, so -0.01 is used as
			// 0.01. Parsing follows the current culture's number format.
			if(sTuneLM[3].ToLower()=="default" || sTuneLM[3].Length<1)
				dTuneLM[3]=0.001;
			else
				dTuneLM[3]=Math.Abs(double.Parse(sTuneLM[3]));
			
		  //=======================END DATA IMPORT=======================
              //Collect the selected training and simulation grids, each repeated by its weight.
              sTrainIn = sTrain;
              sSimIn = sSim;
              // Thirty entries cover ten slots at the maximum weight of 3. Training and simulation
              // entries are counted separately, so a slot filled on only one side makes the counts
              // differ unless another slot offsets it.
              sTrain = new string[MAX_GRIDS * 3];
              sSim = new string[MAX_GRIDS * 3];
              for (int i = 0; i < MAX_GRIDS; i++)
              {
                   // Each grid is added once per weight unit. Slots A (weight 2) and B (weight 1)
                   // give sTrain = A, A, B and numTrainGrids 3, so A's values appear as two
                   // identical input columns.
                   for (int w = 0; w < iWeights[i]; w++)
                   {
                        if (sTrainIn[i].Length != 0)
                        {
                             sTrain[numTrainGrids] = sTrainIn[i];
                             numTrainGrids++;
                             two++;
                        }
                        if (sSimIn[i].Length != 0)
                        {
                             sSim[numSimuGrids] = sSimIn[i];
                             numSimuGrids++;
                             two++;
                        }
                   }
              }
              two++; //Add 1 for the target grid

			LogFile.WriteLine("");
			LogFile.WriteLine("numTrainGrids:       " + (numTrainGrids).ToString());
			for (int i=0; i < numTrainGrids; i++)
				LogFile.WriteLine("sTrain["+i.ToString()+"]:           " + sTrain[i]);
			LogFile.WriteLine("");
			LogFile.WriteLine("numSimuGrids:        " + (numSimuGrids).ToString());
			for (int i=0; i < numSimuGrids; i++)
				LogFile.WriteLine("sSim["+i.ToString()+"]:             " + sSim[i]);

             //Database Output Handling
              if (sNewDB.Length < 1)
              {
                   // With no output name entered, a name is chosen from the algorithm. Unlike an
                   // entered name, it carries no working-directory prefix.
                   if (NumModels == 0) sNewDB="FCNN_out";
                   else if (NumModels==1) sNewDB="LMNN_out";
                   else sNewDB="DUONN_out";
              }

              //Test of at least 1 training grid, simulation grid, target grid and equivalency
             if (numTrainGrids == 0)
             {
                 // A run needs at least one training and one simulation entry after expansion;
                 // CSYS.Abort is called with the reason otherwise.
                 GeoEngine.Core.GXNet.CSYS.Abort("ERROR:\tNo training grids were provided.");
             }
             if (numSimuGrids == 0)
             {
                  GeoEngine.Core.GXNet.CSYS.Abort("ERROR:\tNo simulation grids were provided.");
             }
             // The counts must match because the loop below reads sTrain[grid] and sSim[grid] with
             // the same index. Column k of the training samples must correspond to column k of the
             // simulation samples.
             if(numTrainGrids!=numSimuGrids)
              {
                   GeoEngine.Core.GXNet.CSYS.Abort("ERROR:\tThe number of training grids must match the number of simulation grids.");
              }
             else
              {
              //=======================BEGIN DATABASE CREATION=======================
              GeoEngine.Core.GXNet.CDB.Create(sNewDB, 200, 50, 270, MAX_GRIDS, 100, "SUPER", "");
              // The output database is created and opened before any grid is read, so a failed
              // create ends the run before the sampling work starts.
              hDB = GeoEngine.Core.GXNet.CDB.Open(sNewDB, "SUPER", "");
              GeoEngine.Core.GXNet.CSYS.Progress(1);
              GeoEngine.Core.GXNet.CSYS.ProgName("Importing Grids", 0);
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);

              // Reads the target grid's geometry: cell counts xelem and yelem, spacing, origin and
              // kx, which sets the scan order of the cell loop below. Every training grid must
              // later match these values exactly.
              GeoEngine.Core.GXNet.CIMU.GridStat(sTarget, ref type, ref xelem, ref yelem, ref xsep, ref ysep, ref kx, ref xorigin, ref yorigin, ref dRot, ref dBase, ref dMult);
              // Opens the target grid so rGetZ can read it by coordinate.
              hIMG=GeoEngine.Core.GXNet.CIMG.CreateFile(4, sTarget, 0);
              counter++;

                   LogFile.WriteLine("");
                   LogFile.WriteLine("Target Grid parameters ... ");
				   LogFile.WriteLine("Type:                " + type.ToString() );
				   LogFile.WriteLine("Xelem:               " + xelem.ToString() );
				   LogFile.WriteLine("Yelem:               " + yelem.ToString() );
				   LogFile.WriteLine("Xsep:                " + xsep.ToString("F2") );
				   LogFile.WriteLine("Ysep:                " + ysep.ToString("F2") );
				   LogFile.WriteLine("KX:                  " + kx.ToString() );
				   LogFile.WriteLine("Xo:                  " + xorigin.ToString("F2") );
				   LogFile.WriteLine("Yo:                  " + yorigin.ToString("F2") );

              //***  the next loop determines the bounds of the valid target data                ***
              Ogrid2 = new double[xelem * yelem, 3];
              Ogrid2.Initialize();
              Xo = xorigin;
              Yo = yorigin;
              x = 0;
              y = 0;
              Vcount = 0;
              zelem = 0;
              // Visits every target cell once, tracking its position in Xo and Yo rather than by
              // index. Each kept cell goes into Ogrid2 row Vcount, with column 0 holding the
              // value, column 1 X and column 2 Y.
              for (int cell = 0; cell < xelem*yelem; cell++)
              {
                   currImgVal=hIMG.rGetZ(Xo,Yo);
                   zelem++;
                   // A cell is kept when its value is above zero or when zelem, the count of cells
                   // visited since the last kept one, equals zero_int. Zero and negative cells are
                   // otherwise skipped and give no training sample.
                   if ((currImgVal > 0) || (zelem == zero_int))
                   {
						Ogrid2[Vcount,1] = Xo;
						Ogrid2[Vcount,2] = Yo;
                        z = 1;
                        // When enabled, this adds each of the eight neighbours that rGetZ reads
                        // without a CERROR and counts them in z; a read that throws is left out. A
                        // centre of 4 with neighbours 2, 6 and 8 readable gives z = 4 and a stored
                        // value of 20 / 4 = 5.
                        if (iTune[1] == 1)
                        {
                             try
                             {
                                currImgVal=hIMG.rGetZ(Xo, (Yo+ysep))+currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ(Xo, (Yo - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo + xsep), Yo) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo + xsep), (Yo + ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo + xsep), (Yo - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo - xsep), Yo) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo - xsep), (Yo + ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xo - xsep), (Yo - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                        }
						// Stores the mean of the cell and any neighbours read. z is 1 when no
						// neighbours were added, which keeps the raw value.
						Ogrid2[Vcount,0] = currImgVal / z;
                        Vcount++;
                        zelem = 0;
                   }
                   // A kx of -1 walks up a column first and steps to the next column after yelem
                   // cells; any other kx walks along a row first. With xelem 3, yelem 2 and kx 1
                   // the order is (0,0), (1,0), (2,0), (0,1), (1,1), (2,1) in cell steps from the
                   // origin.
                   if (kx == -1)
                   {
                        Yo += ysep;
                        y++;
                        if (y == yelem)
                        {
                             y = 0;
                             Yo = yorigin;
                             Xo += xsep;
                        }
                   }
                   else
                   {
                        Xo += xsep;
                        x++;
                        if (x == xelem)
                        {
                             x = 0;
                             Xo = xorigin;
                             Yo += ysep;
                        }
                   }
              }

              //***  end loop; Vcount holds the number of valid target points, each with
              //***  its value and its x and y coordinates.
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two * 2);
              // Arrays are now sized to the Vcount kept cells. Tpoints gets one column per
              // expanded training entry, Stimu the target values, and Tgrid2 the X, Y pairs where
              // the training grids will be read.
              Tpoints = new double[Vcount, numTrainGrids];
              Stimu = new double[Vcount];
              Tgrid2 = new double[Vcount, 2];
              Tpoints.Initialize();
              Stimu.Initialize();
              Tgrid2.Initialize();
              for (int i = 0; i < Vcount; i++)
              {
                   Stimu[i] = Ogrid2[i, 0];
                   Tgrid2[i, 0] = Ogrid2[i, 1];
                   Tgrid2[i, 1] = Ogrid2[i, 2];
              }

              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);
              // The first simulation grid fixes the simulation geometry, which may differ from the
              // target's; every later simulation grid must match it.
              GeoEngine.Core.GXNet.CIMU.GridStat(sSim[0], ref typeS, ref XS, ref YS, ref XsepS, ref YsepS, ref KXS, ref XoS, ref YoS, ref dRot, ref dBase, ref dMult);
              hIMG = GeoEngine.Core.GXNet.CIMG.CreateFile(4, sSim[0], 0);
              counter++;
              
              LogFile.WriteLine("");
              LogFile.WriteLine("Simulation Grid parameters ... ");
              LogFile.WriteLine("Type:                " + typeS.ToString());
              LogFile.WriteLine("Xelem:               " + XS.ToString());
              LogFile.WriteLine("Yelem:               " + YS.ToString());
              LogFile.WriteLine("Xsep:                " + XsepS.ToString("F2"));
              LogFile.WriteLine("Ysep:                " + YsepS.ToString("F2"));
              LogFile.WriteLine("KX:                  " + KXS.ToString());
              LogFile.WriteLine("Xo:                  " + XoS.ToString("F2"));
              LogFile.WriteLine("Yo:                  " + YoS.ToString("F2"));
              LogFile.WriteLine("");
              LogFile.WriteLine("Xelem2*Yelem2:       " + (XS*YS).ToString());
              // Row and column counts for ReadV are swapped according to the simulation grid's KX.
              if (KXS == -1)
              {
                   // With KXS -1 the outer index runs over XS and the inner over YS; otherwise the
                   // outer index runs over YS and the inner over XS. A grid with XS 4, YS 3 and
                   // KXS 1 gives 3 ReadV calls with 4 cells taken from each.
                   rows = XS;
                   cols = YS;
              }
              else
              {
                   rows = YS;
                   cols = XS;
              }
              hVVZ = GeoEngine.Core.GXNet.CVV.Create(1, rows);  
              Vgcount = 0; 
              // The first pass only counts the valid cells into Vgcount, so the sample arrays and
              // coordinate vectors can be sized before the second pass fills them.
              for (int row = 0; row < rows; row++)
              {
                   hIMG.ReadV(row, 0, 0, hVVZ);
                   for (int col = 0; col < cols; col++)
                   {
                        // Cells holding exactly -1E+32 are excluded; every other value counts as a
                        // valid simulation cell.
                        if (hVVZ.rGetReal(col) != -1E+32)
                        {
                             Vgcount += 1;
                        }
                   }
              }
              LogFile.WriteLine("Vgcount:             " + Vgcount.ToString());
              // One row per valid simulation cell and one column per expanded simulation entry.
              // Column 0 is filled now and the others in the grid loop below.
              Sim_XYZ = new double[Vgcount, numSimuGrids]; 
              Ytest = new double[Vgcount];
              hVVX = GeoEngine.Core.GXNet.CVV.Create(1, Vgcount);
              hVVY = GeoEngine.Core.GXNet.CVV.Create(1, Vgcount);
              Sim_XYZ.Initialize();
              Ytest.Initialize();
              Zcount = 0;
              // The second pass repeats the counting scan in the same order, so Zcount ends equal
              // to Vgcount and row i of Sim_XYZ, hVVX and hVVY refers to the same cell.
              for (int row = 0; row < rows; row++)
              {
                   hIMG.ReadV(row, 0, 0, hVVZ);
                   for (int col = 0; col < cols; col++)
                   {
                        val = hVVZ.rGetReal(col);
                        if (val != -1E+32)
                        {
							Sim_XYZ[Zcount,0] = val;
                             if (KXS == 1)
                             {
                                  // Coordinates are computed as origin plus spacing times the cell
                                  // index, with the index roles chosen by KXS.
                                  hVVX.SetReal(Zcount, XoS + XsepS * col);
                                  // With XoS 100, XsepS 25 and col 2, X is 100 + 25 * 2 = 150; Y
                                  // is built from row in the same way.
                                  hVVY.SetReal(Zcount, YoS + YsepS * row);
                             }
                             else
                             {
                                  // In the other scan order the outer index gives X and the inner
                                  // index gives Y.
                                  hVVX.SetReal(Zcount, XoS + XsepS * row);
                                  hVVY.SetReal(Zcount, YoS + YsepS * col);
                             }
                             Zcount++;
                        }
                   }
               }
              LogFile.WriteLine("Zcount:              " + Zcount.ToString());

              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);
              //Training Seeding 
              GeoEngine.Core.GXNet.CIMU.GridStat(sTrain[0], ref type0, ref Xelem, ref Yelem, ref Xsep0, ref Ysep0, ref KX0, ref Xp_Start0, ref Yp_Start0, ref dRot, ref dBase, ref dMult);
              // The first training grid is handled apart from the loop so its geometry is checked
              // against the target before sampling; later entries repeat these steps inside the
              // loop.
              hIMG = GeoEngine.Core.GXNet.CIMG.CreateFile(4, sTrain[0], 0);
              counter++;

              LogFile.WriteLine("");
              LogFile.WriteLine("Training Grid parameters ... ");
              LogFile.WriteLine("Type:                " + type0.ToString());
              LogFile.WriteLine("Xelem:               " + Xelem.ToString());
              LogFile.WriteLine("Yelem:               " + Yelem.ToString());
              LogFile.WriteLine("Xsep:                " + Xsep0.ToString("F2"));
              LogFile.WriteLine("Ysep:                " + Ysep0.ToString("F2"));
              LogFile.WriteLine("KX:                  " + KX0.ToString());
              LogFile.WriteLine("Xo:                  " + Xp_Start0.ToString("F2"));
              LogFile.WriteLine("Yo:                  " + Yp_Start0.ToString("F2"));

              //Training grids must have the same geometry as the target grid.
              if ((Xelem != xelem) || (Yelem != yelem) || (Xsep0 != xsep) || (Ysep0 != ysep) || (KX0 != kx) || (Xp_Start0 != xorigin) || (Yp_Start0 != yorigin))
              {
                   sBuff = "ERROR:\tAll training grids must be the same size and properties (including KX).\n\tThe training grid where the problem occured is:\n\t";
                   sBuff = sBuff + sTrain[0];
                   GeoEngine.Core.GXNet.CSYS.Abort(sBuff);
              }
              else
              {
                   // Reads the training value at each kept target cell by coordinate, filling
                   // column 0 of Tpoints. Its rows line up with Stimu because both follow Tgrid2's
                   // order.
                   for (int pt = 0; pt < Vcount; pt++)
                   {
                        Xp = Tgrid2[pt,0];
                        Yp = Tgrid2[pt,1];
						currImgVal=hIMG.rGetZ(Xp,Yp);

                        z = 1;
                        // Mode 2 widens the mean to cells up to two steps away, and mode 1 to the
                        // eight direct neighbours. Within one try block the reads run in sequence,
                        // so a throw on the second read keeps the first read's sum and count.
                        if (iTune[0] == 2)
                        {
                             try
                             {
                                currImgVal = hIMG.rGetZ(Xp, (Yp + ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ(Xp, (Yp + (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ(Xp, (Yp - ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ(Xp, (Yp - (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), Yp) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), Yp) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp + ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp + (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp - ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp - (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), Yp) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), Yp) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp + ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp + (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp - ysep)) + currImgVal;
                                z += 1;
                                currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp - (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                // These four reads catch every exception, not only CERROR, so any
                                // failure at these offsets just leaves that cell out of the mean.
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + (ysep * 2))) + currImgVal;
                                z += 1;
                             }
                             catch { }
                        }
                        else if (iTune[0] == 1)
                        {
                             try
                             {
                                currImgVal = hIMG.rGetZ(Xp, (Yp + ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ(Xp, (Yp - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), Yp) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), Yp) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                             try
                             {
                                currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - ysep)) + currImgVal;
                                z += 1;
                             }
                             catch (GeoEngine.Core.GXNet.CERROR) { }
                        }
                        // Mean of the point and all neighbours read; with no mode active z stays 1
                        // and the raw value is kept.
                        Tpoints[pt, 0] = currImgVal / z;
                   }
              }
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);
              LogFile.WriteLine("");
              LogFile.WriteLine("Importing remaining training and simulation grids ... ");

              //Remaining training grids fill the training array, remaining simulation grids the simulation array.
              for (int grid = 1; grid < numTrainGrids; grid++)
              {
                   // The index grid runs over both expanded lists at once, which relies on the
                   // earlier check that numTrainGrids equals numSimuGrids. Entry 0 of each list
                   // was handled above.
                   GeoEngine.Core.GXNet.CIMU.GridStat(sTrain[grid], ref type0, ref Xelem, ref Yelem, ref Xsep0, ref Ysep0, ref KX0, ref Xp_Start0, ref Yp_Start0, ref dRot, ref dBase, ref dMult);
                   hIMG = GeoEngine.Core.GXNet.CIMG.CreateFile(4, sTrain[grid], 0);
                   counter+=1;
                   // Each training entry must match the target in counts, spacing, kx and origin.
                   // The doubles are compared exactly, so a spacing that differs only by rounding
                   // aborts the run.
                   if ((Xelem != xelem) || (Yelem != yelem) || (Xsep0 != xsep) || (Ysep0 != ysep) || (KX0 != kx) || (Xp_Start0 != xorigin) || (Yp_Start0 != yorigin))
                   {
                        sBuff = "ERROR:\tAll training grids must have the same size and properties (including KX).\n\tThe training grid where the problem occured is:\n\t";
                        sBuff += sTrain[grid];
                        GeoEngine.Core.GXNet.CSYS.Abort(sBuff);
                   }
                   else
                   {
                        for (int pt = 0; pt < Vcount; pt++)
                        {
							Xp = Tgrid2[pt,0];
							Yp = Tgrid2[pt,1];
							currImgVal=hIMG.rGetZ(Xp,Yp);

                             z = 1;
                             if (iTune[0]==2)
                             {
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ(Xp, (Yp + ysep)) + currImgVal;
										 z += 1;
                                         currImgVal = hIMG.rGetZ(Xp, (Yp + (ysep * 2))) + currImgVal;
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ(Xp, (Yp - ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ(Xp, (Yp - (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), Yp) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), Yp) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp + (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp + (xsep * 2)), (Yp - (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), Yp) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), Yp) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp + (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                         currImgVal = hIMG.rGetZ((Xp - (xsep * 2)), (Yp - (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + (ysep * 2))) + currImgVal; 
										 z += 1;
                                  }
                                  catch { }
                             }
                             else if (iTune[0]==1)
                             {
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ(Xp, (Yp + ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ(Xp, (Yp - ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), Yp) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp + xsep), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), Yp) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp + ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                                  try
                                  {
                                         currImgVal = hIMG.rGetZ((Xp - xsep), (Yp - ysep)) + currImgVal; 
										 z += 1;
                                  }
                                  catch (GeoEngine.Core.GXNet.CERROR) { }
                             }
                             // Column grid of Tpoints receives this entry's samples at the same
                             // kept cells as column 0.
                             Tpoints[pt, grid] = currImgVal / z;
                        }
                   }
                   GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);
                   GeoEngine.Core.GXNet.CIMU.GridStat(sSim[grid], ref type0, ref Xelem, ref Yelem, ref Xsep0, ref Ysep0, ref KX0, ref Xp_Start0, ref Yp_Start0, ref dRot, ref dBase, ref dMult);
                   hIMG = GeoEngine.Core.GXNet.CIMG.CreateFile(4, sSim[grid], 0);
                   counter+=1;
                   // Each later simulation grid is compared with the first simulation grid's
                   // geometry, not the target's.
                   if ((Xelem != XS) || (Yelem != YS) || (Xsep0 != XsepS) || (Ysep0 != YsepS) || (KX0 != KXS) || (Xp_Start0 != XoS) || (Yp_Start0 != YoS))
                   {
                        sBuff = "ERROR:\tAll simulation grids must be the same size and properties (including KX).\n\tThe simulation grid where the problem occured is:\n\t";
                        sBuff += sSim[grid];
                        GeoEngine.Core.GXNet.CSYS.Abort(sBuff);
                   }
                   else
                   {
                        Zcount2 = 0;
                        // Counts valid cells first and fills Sim_XYZ only if the count equals
                        // Zcount, so no partial column is written for a grid with a different
                        // number of valid cells.
                        for (int row = 0; row < rows; row++)
                        {
                             hIMG.ReadV(row, 0, 0, hVVZ);
                             for (int col = 0; col < cols; col++)
                             {
                                  val = hVVZ.rGetReal(col);
                                  if (val != -1E+32)
                                       Zcount2 += 1;
                             }
                        }
                        LogFile.WriteLine(sSim[grid] + " Zcount2:   " + Zcount2.ToString());
                        // Equal counts are taken as equal masks. Values are stored in scan order,
                        // so row i is matched to row i of hVVX and hVVY.
                        if (Zcount2 == Zcount)
                        {
                             Zcount2 = 0;

                             for (int row = 0; row < rows; row++)
                             {
                                  hIMG.ReadV(row, 0, 0, hVVZ);
                                  for (int col = 0; col < cols; col++)
                                  {
                                       val = hVVZ.rGetReal(col);
                                       if (val != -1E+32)
                                       {
                                            Sim_XYZ[Zcount2, grid] = val;
                                            Zcount2 += 1;
                                       }
                                  }
                             }
                        }
                        else
                        {
                             sBuff = "ERROR:\tAll simulation grids must have same number of valid data points.\n\tThe simulation grid where the problem occured is:\n\t";
                             sBuff += sSim[grid];
                             // The log is closed before the abort so the entries written so far
                             // reach the file.
                             LogFile.Close();
                             GeoEngine.Core.GXNet.CSYS.Abort(sBuff);
                        }
                   }
                   GeoEngine.Core.GXNet.CSYS.ProgUpdateL(counter, two);
              }
              }
              LogFile.WriteLine("");
              LogFile.WriteLine("Importing grids Done.");

              // Each model gets the same samples: Tpoints as inputs with one column per training
              // entry, Stimu as target values, and its own tuning array. Simulate's result
              // replaces Ytest, which the writing loop indexes up to Vgcount.
              if (NumModels == 0)
              {
                   FCNN cfcnn = new FCNN(Tpoints, Stimu, iTuneFC);
                   cfcnn.Train();
                   Ytest = cfcnn.Simulate(Sim_XYZ);
              }
              else if (NumModels == 1)
              {
                   LMNN clmnn = new LMNN(Tpoints, Stimu, dTuneLM);
                   clmnn.Train();
                   Ytest = clmnn.Simulate(Sim_XYZ);
              }
              else if (NumModels == 2)
              {
                   // Sized from the placeholder Ytest and then replaced by the LM result, so its
                   // starting length has no effect.
                   double[] YtestLM = new double[Ytest.GetLength(0)];
                   FCNN cfcnn = new FCNN(Tpoints, Stimu, iTuneFC);
                   LMNN clmnn = new LMNN(Tpoints, Stimu, dTuneLM);
                   cfcnn.Train();
                   clmnn.Train();
                   Ytest = cfcnn.Simulate(Sim_XYZ);
                   YtestLM = clmnn.Simulate(Sim_XYZ);
                   for (int i = 0; i < Ytest.GetLength(0); i++)
                   {
                       // Combined mode averages the two networks cell by cell: FC 0.6 and LM 0.2
                       // give 0.4.
                       Ytest[i] = (Ytest[i] + YtestLM[i]) / 2;
                   }
              }
              else GeoEngine.Core.GXNet.CSYS.Abort("ERROR:\tInternal data corruptions has occured.  Please restart application.");

              // == Setting up the final database ==
              GeoEngine.Core.GXNet.CSYS.ProgName("Writing simulation data to database", 1);
              // Creates the three output channels X, Y and NNsimCH; their symbols are locked
              // before writing.
              Symbs[0] = hDB.CreateSymb("X", 2, 1, 5);
              Symbs[1] = hDB.CreateSymb("Y", 2, 1, 5);
              Symbs[2] = hDB.CreateSymb("NNsimCH", 2, 1, 5);
              // Progress uses a fixed offset scale: 2000 and 4000 out of Vgcount + 8000 before the
              // per-cell loop, which reports 4000 + i.
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(2000, Vgcount+8000);
              hDB.LockSymb(Symbs[0], 1, 0);
              hDB.LockSymb(Symbs[1], 1, 0);
              hDB.LockSymb(Symbs[2], 1, 0);
              // A single line, D0, receives all valid cells, so the output has one line with
              // Vgcount points.
              iLine = hDB.CreateSymb("D0", 1, 1, 100);
              hDB.LockSymb(iLine, 1, 0);
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(4000, Vgcount+8000);
              // hVVZ is recreated with Vgcount entries for the predictions; its earlier use as the
              // ReadV buffer ended with the grid loop.
              hVVZ = GeoEngine.Core.GXNet.CVV.Create(1, Vgcount);
              for (int i = 0; i < Vgcount; i++)
              {
                   // Predictions are clamped to 0..1 before storing: 1.3 is written as 1 and -0.2
                   // as 0.
                   if (Ytest[i] > 1)
                   {
                        Ytest[i] = 1;
                   }
                   else if (Ytest[i] < 0)
                   {
                        Ytest[i] = 0;
                   }

                   hVVZ.SetReal(i, Ytest[i]);
                   GeoEngine.Core.GXNet.CSYS.ProgUpdateL(i+4000, Vgcount+8000);
              }
              // The three vectors share the row order of the simulation scan, so each point's X, Y
              // and prediction stay aligned.
              hDB.PutChanVV(iLine, Symbs[0], hVVX);
              hDB.PutChanVV(iLine, Symbs[1], hVVY);
              hDB.PutChanVV(iLine, Symbs[2], hVVZ);

              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(Vgcount + 6000, Vgcount + 8000);
              // Sets 6 decimals on the prediction channel only.
              hDB.SetChanDecimal(Symbs[2], 6);

               //=======================BEGIN CLEANING========================
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(1, 1);
              GeoEngine.Core.GXNet.CSYS.ProgName("Cleaning-up:", 1);
              // Unlocks the symbols before the handles are disposed. The database is disposed
              // before it is loaded again below.
              hDB.UnLockAllSymb();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(1, 6);
              hVVX.Dispose();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(2, 6);
              hVVY.Dispose();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(3, 6);
              hVVZ.Dispose();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(4, 6);
              hDB.Dispose();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(5, 6);
              hIMG.Dispose();
              GeoEngine.Core.GXNet.CSYS.ProgUpdateL(6, 6);

              GeoEngine.Core.GXNet.CSYS.Progress(0);
              
              sMessage = "Neural network simulation has been completed successfully.\nYou can find the output in the database:\n\n";
              sMessage += sNewDB;
              GeoEngine.Core.GXNet.CSYS.DisplayMessage("Simulation Complete", sMessage);
              LogFile.WriteLine("");
              LogFile.WriteLine("NN Simulation Complete on " + DateTime.Now.ToString());
              // Loads the finished database through CEDB under the same name used to create it.
              hEDB = Ixritra.Desktop.GXNet.CEDB.Load(sNewDB);

              LogFile.Close();
			}
			catch(GeoEngine.Core.GXNet.CERROR hErr)
           {
               // GX errors are reported with their message and end the run. Other exceptions, such
               // as a failed double.Parse on the epoch text, go to the next catch.
               GeoEngine.Core.GXNet.CSYS.DisplayMessage("GeoEngine.Core.GXNet ERROR:\t", hErr.Message);
              return;
           }
           catch (System.Exception ex)
           {
               // Any other exception is shown the same way, and the finally block below still
               // releases the wrapper and the log.
               GeoEngine.Core.GXNet.CSYS.DisplayMessage("ERROR:\t", ex.Message);
               return;
           }
			finally
			{
				// The GX handle and the log file are released whether the run succeeds or fails.
				if (m_hGxNet != null)
					m_hGxNet.Dispose();
				if (LogFile != null)
					LogFile.Close();
			}
		}

		/// <summary>
		/// Designer layout. It creates every control, places the input slots, tuning boxes and
		/// output choices in their group boxes, sets the .grd and .gdb filters on the dialogs, and
		/// wires the OK and browse buttons to their handlers. The Cancel button has DialogResult
		/// Abort, which closes the modal form without running Execute.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nn_cta));
			this.cancel_btn = new System.Windows.Forms.Button();
			this.ok_btn = new System.Windows.Forms.Button();
			this.input_grids_dir_lbl = new System.Windows.Forms.Label();
			this.dir_inputs_selected_lbl = new System.Windows.Forms.Label();
			this.input_grpbox = new System.Windows.Forms.GroupBox();
			this.w10_cmbox = new System.Windows.Forms.ComboBox();
			this.w10_lbl = new System.Windows.Forms.Label();
			this.sGrid10_browse_btn = new System.Windows.Forms.Button();
			this.sGrid10_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid10_lbl = new System.Windows.Forms.Label();
			this.w9_cmbox = new System.Windows.Forms.ComboBox();
			this.w9_lbl = new System.Windows.Forms.Label();
			this.sGrid9_browse_btn = new System.Windows.Forms.Button();
			this.sGrid9_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid9_lbl = new System.Windows.Forms.Label();
			this.w8_cmbox = new System.Windows.Forms.ComboBox();
			this.w8_lbl = new System.Windows.Forms.Label();
			this.sGrid8_browse_btn = new System.Windows.Forms.Button();
			this.sGrid8_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid8_lbl = new System.Windows.Forms.Label();
			this.w7_cmbox = new System.Windows.Forms.ComboBox();
			this.w7_lbl = new System.Windows.Forms.Label();
			this.sGrid7_browse_btn = new System.Windows.Forms.Button();
			this.sGrid7_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid7_lbl = new System.Windows.Forms.Label();
			this.w6_cmbox = new System.Windows.Forms.ComboBox();
			this.w6_lbl = new System.Windows.Forms.Label();
			this.sGrid6_browse_btn = new System.Windows.Forms.Button();
			this.sGrid6_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid6_lbl = new System.Windows.Forms.Label();
			this.w5_cmbox = new System.Windows.Forms.ComboBox();
			this.w5_lbl = new System.Windows.Forms.Label();
			this.sGrid5_browse_btn = new System.Windows.Forms.Button();
			this.sGrid5_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid5_lbl = new System.Windows.Forms.Label();
			this.w4_cmbox = new System.Windows.Forms.ComboBox();
			this.w4_lbl = new System.Windows.Forms.Label();
			this.sGrid4_browse_btn = new System.Windows.Forms.Button();
			this.sGrid4_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid4_lbl = new System.Windows.Forms.Label();
			this.w3_cmbox = new System.Windows.Forms.ComboBox();
			this.w3_lbl = new System.Windows.Forms.Label();
			this.sGrid3_browse_btn = new System.Windows.Forms.Button();
			this.sGrid3_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid3_lbl = new System.Windows.Forms.Label();
			this.w2_cmbox = new System.Windows.Forms.ComboBox();
			this.w2_lbl = new System.Windows.Forms.Label();
			this.sGrid2_browse_btn = new System.Windows.Forms.Button();
			this.sGrid2_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid2_lbl = new System.Windows.Forms.Label();
			this.tGrid10_browse_btn = new System.Windows.Forms.Button();
			this.tGrid10_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid10_lbl = new System.Windows.Forms.Label();
			this.tGrid9_browse_btn = new System.Windows.Forms.Button();
			this.tGrid9_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid9_lbl = new System.Windows.Forms.Label();
			this.tGrid8_browse_btn = new System.Windows.Forms.Button();
			this.tGrid8_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid8_lbl = new System.Windows.Forms.Label();
			this.tGrid7_browse_btn = new System.Windows.Forms.Button();
			this.tGrid7_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid7_lbl = new System.Windows.Forms.Label();
			this.tGrid6_browse_btn = new System.Windows.Forms.Button();
			this.tGrid6_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid6_lbl = new System.Windows.Forms.Label();
			this.tGrid5_browse_btn = new System.Windows.Forms.Button();
			this.tGrid5_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid5_lbl = new System.Windows.Forms.Label();
			this.tGrid4_browse_btn = new System.Windows.Forms.Button();
			this.tGrid4_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid4_lbl = new System.Windows.Forms.Label();
			this.tGrid3_browse_btn = new System.Windows.Forms.Button();
			this.tGrid3_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid3_lbl = new System.Windows.Forms.Label();
			this.tGrid2_browse_btn = new System.Windows.Forms.Button();
			this.tGrid2_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid2_lbl = new System.Windows.Forms.Label();
			this.w1_cmbox = new System.Windows.Forms.ComboBox();
			this.w1_lbl = new System.Windows.Forms.Label();
			this.sGrid1_browse_btn = new System.Windows.Forms.Button();
			this.sGrid1_cmbox = new System.Windows.Forms.ComboBox();
			this.sGrid1_lbl = new System.Windows.Forms.Label();
			this.tGrid1_browse_btn = new System.Windows.Forms.Button();
			this.tGrid1_cmbox = new System.Windows.Forms.ComboBox();
			this.tGrid1_lbl = new System.Windows.Forms.Label();
			this.target_areas_grpbx = new System.Windows.Forms.GroupBox();
			this.targetGrid_browse_btn = new System.Windows.Forms.Button();
			this.targetGrid_cmbox = new System.Windows.Forms.ComboBox();
			this.targetGrid_lbl = new System.Windows.Forms.Label();
			this.fcnn_grpbx = new System.Windows.Forms.GroupBox();
			this.outFC_cmbox = new System.Windows.Forms.ComboBox();
			this.outFC_lbl = new System.Windows.Forms.Label();
			this.lmnn_grpbx = new System.Windows.Forms.GroupBox();
			this.sseGoal_txtbox = new System.Windows.Forms.TextBox();
			this.sseGoal_lbl = new System.Windows.Forms.Label();
			this.maxEpoch_txtbox = new System.Windows.Forms.TextBox();
			this.maxEpoch_lbl = new System.Windows.Forms.Label();
			this.outTF_cmbox = new System.Windows.Forms.ComboBox();
			this.outTF_lbl = new System.Windows.Forms.Label();
			this.inTF_cmbox = new System.Windows.Forms.ComboBox();
			this.inTF_lbl = new System.Windows.Forms.Label();
			this.output_grpbx = new System.Windows.Forms.GroupBox();
			this.outDB_browse_btn = new System.Windows.Forms.Button();
			this.outDB_cmbox = new System.Windows.Forms.ComboBox();
			this.outDB = new System.Windows.Forms.Label();
			this.nnSelect_cmbox = new System.Windows.Forms.ComboBox();
			this.nnSelect_lbl = new System.Windows.Forms.Label();
			this.tOpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog3 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog4 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog5 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog6 = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tOpenFileDialog7 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog8 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog9 = new System.Windows.Forms.OpenFileDialog();
			this.tOpenFileDialog10 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog3 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog4 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog5 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog6 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog7 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog8 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog9 = new System.Windows.Forms.OpenFileDialog();
			this.sOpenFileDialog10 = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tgOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.outDB_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.input_grpbox.SuspendLayout();
			this.target_areas_grpbx.SuspendLayout();
			this.fcnn_grpbx.SuspendLayout();
			this.lmnn_grpbx.SuspendLayout();
			this.output_grpbx.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancel_btn
			// 
			this.cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.cancel_btn.Location = new System.Drawing.Point(715, 541);
			this.cancel_btn.Name = "cancel_btn";
			this.cancel_btn.Size = new System.Drawing.Size(80, 35);
			this.cancel_btn.TabIndex = 10;
			this.cancel_btn.Text = "&Cancel";
			this.cancel_btn.UseVisualStyleBackColor = false;
			// 
			// ok_btn
			// 
			this.ok_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ok_btn.Location = new System.Drawing.Point(550, 542);
			this.ok_btn.Name = "ok_btn";
			this.ok_btn.Size = new System.Drawing.Size(90, 35);
			this.ok_btn.TabIndex = 11;
			this.ok_btn.Text = "&Ok";
			this.ok_btn.UseVisualStyleBackColor = false;
			this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
			// 
			// input_grids_dir_lbl
			// 
			this.input_grids_dir_lbl.AutoSize = true;
			this.input_grids_dir_lbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.input_grids_dir_lbl.Location = new System.Drawing.Point(12, 18);
			this.input_grids_dir_lbl.Name = "input_grids_dir_lbl";
			this.input_grids_dir_lbl.Size = new System.Drawing.Size(124, 13);
			this.input_grids_dir_lbl.TabIndex = 12;
			this.input_grids_dir_lbl.Text = "Directory of Input Grids:";
			// 
			// dir_inputs_selected_lbl
			// 
			this.dir_inputs_selected_lbl.AutoSize = true;
			this.dir_inputs_selected_lbl.BackColor = System.Drawing.Color.White;
			this.dir_inputs_selected_lbl.Location = new System.Drawing.Point(169, 18);
			this.dir_inputs_selected_lbl.Name = "dir_inputs_selected_lbl";
			this.dir_inputs_selected_lbl.Size = new System.Drawing.Size(24, 13);
			this.dir_inputs_selected_lbl.TabIndex = 13;
			this.dir_inputs_selected_lbl.Text = "c:\\\\";
			// 
			// input_grpbox
			// 
			this.input_grpbox.Controls.Add(this.w10_cmbox);
			this.input_grpbox.Controls.Add(this.w10_lbl);
			this.input_grpbox.Controls.Add(this.sGrid10_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid10_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid10_lbl);
			this.input_grpbox.Controls.Add(this.w9_cmbox);
			this.input_grpbox.Controls.Add(this.w9_lbl);
			this.input_grpbox.Controls.Add(this.sGrid9_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid9_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid9_lbl);
			this.input_grpbox.Controls.Add(this.w8_cmbox);
			this.input_grpbox.Controls.Add(this.w8_lbl);
			this.input_grpbox.Controls.Add(this.sGrid8_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid8_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid8_lbl);
			this.input_grpbox.Controls.Add(this.w7_cmbox);
			this.input_grpbox.Controls.Add(this.w7_lbl);
			this.input_grpbox.Controls.Add(this.sGrid7_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid7_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid7_lbl);
			this.input_grpbox.Controls.Add(this.w6_cmbox);
			this.input_grpbox.Controls.Add(this.w6_lbl);
			this.input_grpbox.Controls.Add(this.sGrid6_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid6_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid6_lbl);
			this.input_grpbox.Controls.Add(this.w5_cmbox);
			this.input_grpbox.Controls.Add(this.w5_lbl);
			this.input_grpbox.Controls.Add(this.sGrid5_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid5_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid5_lbl);
			this.input_grpbox.Controls.Add(this.w4_cmbox);
			this.input_grpbox.Controls.Add(this.w4_lbl);
			this.input_grpbox.Controls.Add(this.sGrid4_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid4_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid4_lbl);
			this.input_grpbox.Controls.Add(this.w3_cmbox);
			this.input_grpbox.Controls.Add(this.w3_lbl);
			this.input_grpbox.Controls.Add(this.sGrid3_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid3_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid3_lbl);
			this.input_grpbox.Controls.Add(this.w2_cmbox);
			this.input_grpbox.Controls.Add(this.w2_lbl);
			this.input_grpbox.Controls.Add(this.sGrid2_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid2_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid2_lbl);
			this.input_grpbox.Controls.Add(this.tGrid10_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid10_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid10_lbl);
			this.input_grpbox.Controls.Add(this.tGrid9_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid9_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid9_lbl);
			this.input_grpbox.Controls.Add(this.tGrid8_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid8_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid8_lbl);
			this.input_grpbox.Controls.Add(this.tGrid7_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid7_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid7_lbl);
			this.input_grpbox.Controls.Add(this.tGrid6_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid6_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid6_lbl);
			this.input_grpbox.Controls.Add(this.tGrid5_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid5_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid5_lbl);
			this.input_grpbox.Controls.Add(this.tGrid4_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid4_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid4_lbl);
			this.input_grpbox.Controls.Add(this.tGrid3_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid3_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid3_lbl);
			this.input_grpbox.Controls.Add(this.tGrid2_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid2_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid2_lbl);
			this.input_grpbox.Controls.Add(this.w1_cmbox);
			this.input_grpbox.Controls.Add(this.w1_lbl);
			this.input_grpbox.Controls.Add(this.sGrid1_browse_btn);
			this.input_grpbox.Controls.Add(this.sGrid1_cmbox);
			this.input_grpbox.Controls.Add(this.sGrid1_lbl);
			this.input_grpbox.Controls.Add(this.tGrid1_browse_btn);
			this.input_grpbox.Controls.Add(this.tGrid1_cmbox);
			this.input_grpbox.Controls.Add(this.tGrid1_lbl);
			this.input_grpbox.Location = new System.Drawing.Point(12, 44);
			this.input_grpbox.Name = "input_grpbox";
			this.input_grpbox.Size = new System.Drawing.Size(816, 305);
			this.input_grpbox.TabIndex = 14;
			this.input_grpbox.TabStop = false;
			this.input_grpbox.Text = "NN Input Grids";
			// 
			// w10_cmbox
			// 
			this.w10_cmbox.FormattingEnabled = true;
			this.w10_cmbox.Location = new System.Drawing.Point(748, 274);
			this.w10_cmbox.Name = "w10_cmbox";
			this.w10_cmbox.Size = new System.Drawing.Size(44, 21);
			this.w10_cmbox.TabIndex = 79;
			// 
			// w10_lbl
			// 
			this.w10_lbl.AutoSize = true;
			this.w10_lbl.Location = new System.Drawing.Point(658, 277);
			this.w10_lbl.Name = "w10_lbl";
			this.w10_lbl.Size = new System.Drawing.Size(68, 13);
			this.w10_lbl.TabIndex = 78;
			this.w10_lbl.Text = "Weight #10:";
			// 
			// sGrid10_browse_btn
			// 
			this.sGrid10_browse_btn.Location = new System.Drawing.Point(595, 274);
			this.sGrid10_browse_btn.Name = "sGrid10_browse_btn";
			this.sGrid10_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid10_browse_btn.TabIndex = 77;
			this.sGrid10_browse_btn.Text = "...";
			this.sGrid10_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid10_browse_btn.Click += new System.EventHandler(this.sGrid10_browse_btn_Click);
			// 
			// sGrid10_cmbox
			// 
			this.sGrid10_cmbox.FormattingEnabled = true;
			this.sGrid10_cmbox.Location = new System.Drawing.Point(446, 274);
			this.sGrid10_cmbox.Name = "sGrid10_cmbox";
			this.sGrid10_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid10_cmbox.TabIndex = 76;
			// 
			// sGrid10_lbl
			// 
			this.sGrid10_lbl.AutoSize = true;
			this.sGrid10_lbl.Location = new System.Drawing.Point(327, 277);
			this.sGrid10_lbl.Name = "sGrid10_lbl";
			this.sGrid10_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid10_lbl.TabIndex = 75;
			this.sGrid10_lbl.Text = "Simulation Grid #10:";
			// 
			// w9_cmbox
			// 
			this.w9_cmbox.FormattingEnabled = true;
			this.w9_cmbox.Location = new System.Drawing.Point(747, 246);
			this.w9_cmbox.Name = "w9_cmbox";
			this.w9_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w9_cmbox.TabIndex = 74;
			// 
			// w9_lbl
			// 
			this.w9_lbl.AutoSize = true;
			this.w9_lbl.Location = new System.Drawing.Point(658, 247);
			this.w9_lbl.Name = "w9_lbl";
			this.w9_lbl.Size = new System.Drawing.Size(68, 13);
			this.w9_lbl.TabIndex = 73;
			this.w9_lbl.Text = "Weight #09:";
			// 
			// sGrid9_browse_btn
			// 
			this.sGrid9_browse_btn.Location = new System.Drawing.Point(595, 242);
			this.sGrid9_browse_btn.Name = "sGrid9_browse_btn";
			this.sGrid9_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid9_browse_btn.TabIndex = 72;
			this.sGrid9_browse_btn.Text = "...";
			this.sGrid9_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid9_browse_btn.Click += new System.EventHandler(this.sGrid9_browse_btn_Click);
			// 
			// sGrid9_cmbox
			// 
			this.sGrid9_cmbox.FormattingEnabled = true;
			this.sGrid9_cmbox.Location = new System.Drawing.Point(446, 241);
			this.sGrid9_cmbox.Name = "sGrid9_cmbox";
			this.sGrid9_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid9_cmbox.TabIndex = 71;
			// 
			// sGrid9_lbl
			// 
			this.sGrid9_lbl.AutoSize = true;
			this.sGrid9_lbl.Location = new System.Drawing.Point(327, 249);
			this.sGrid9_lbl.Name = "sGrid9_lbl";
			this.sGrid9_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid9_lbl.TabIndex = 70;
			this.sGrid9_lbl.Text = "Simulation Grid #09:";
			// 
			// w8_cmbox
			// 
			this.w8_cmbox.FormattingEnabled = true;
			this.w8_cmbox.Location = new System.Drawing.Point(747, 219);
			this.w8_cmbox.Name = "w8_cmbox";
			this.w8_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w8_cmbox.TabIndex = 69;
			// 
			// w8_lbl
			// 
			this.w8_lbl.AutoSize = true;
			this.w8_lbl.Location = new System.Drawing.Point(658, 222);
			this.w8_lbl.Name = "w8_lbl";
			this.w8_lbl.Size = new System.Drawing.Size(68, 13);
			this.w8_lbl.TabIndex = 68;
			this.w8_lbl.Text = "Weight #08:";
			// 
			// sGrid8_browse_btn
			// 
			this.sGrid8_browse_btn.Location = new System.Drawing.Point(595, 215);
			this.sGrid8_browse_btn.Name = "sGrid8_browse_btn";
			this.sGrid8_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid8_browse_btn.TabIndex = 67;
			this.sGrid8_browse_btn.Text = "...";
			this.sGrid8_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid8_browse_btn.Click += new System.EventHandler(this.sGrid8_browse_btn_Click);
			// 
			// sGrid8_cmbox
			// 
			this.sGrid8_cmbox.FormattingEnabled = true;
			this.sGrid8_cmbox.Location = new System.Drawing.Point(446, 215);
			this.sGrid8_cmbox.Name = "sGrid8_cmbox";
			this.sGrid8_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid8_cmbox.TabIndex = 66;
			// 
			// sGrid8_lbl
			// 
			this.sGrid8_lbl.AutoSize = true;
			this.sGrid8_lbl.Location = new System.Drawing.Point(327, 220);
			this.sGrid8_lbl.Name = "sGrid8_lbl";
			this.sGrid8_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid8_lbl.TabIndex = 65;
			this.sGrid8_lbl.Text = "Simulation Grid #08:";
			// 
			// w7_cmbox
			// 
			this.w7_cmbox.FormattingEnabled = true;
			this.w7_cmbox.Location = new System.Drawing.Point(747, 192);
			this.w7_cmbox.Name = "w7_cmbox";
			this.w7_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w7_cmbox.TabIndex = 64;
			// 
			// w7_lbl
			// 
			this.w7_lbl.AutoSize = true;
			this.w7_lbl.Location = new System.Drawing.Point(658, 193);
			this.w7_lbl.Name = "w7_lbl";
			this.w7_lbl.Size = new System.Drawing.Size(68, 13);
			this.w7_lbl.TabIndex = 63;
			this.w7_lbl.Text = "Weight #07:";
			// 
			// sGrid7_browse_btn
			// 
			this.sGrid7_browse_btn.Location = new System.Drawing.Point(595, 188);
			this.sGrid7_browse_btn.Name = "sGrid7_browse_btn";
			this.sGrid7_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid7_browse_btn.TabIndex = 62;
			this.sGrid7_browse_btn.Text = "...";
			this.sGrid7_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid7_browse_btn.Click += new System.EventHandler(this.sGrid7_browse_btn_Click);
			// 
			// sGrid7_cmbox
			// 
			this.sGrid7_cmbox.FormattingEnabled = true;
			this.sGrid7_cmbox.Location = new System.Drawing.Point(446, 190);
			this.sGrid7_cmbox.Name = "sGrid7_cmbox";
			this.sGrid7_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid7_cmbox.TabIndex = 61;
			// 
			// sGrid7_lbl
			// 
			this.sGrid7_lbl.AutoSize = true;
			this.sGrid7_lbl.Location = new System.Drawing.Point(327, 195);
			this.sGrid7_lbl.Name = "sGrid7_lbl";
			this.sGrid7_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid7_lbl.TabIndex = 60;
			this.sGrid7_lbl.Text = "Simulation Grid #07:";
			// 
			// w6_cmbox
			// 
			this.w6_cmbox.FormattingEnabled = true;
			this.w6_cmbox.Location = new System.Drawing.Point(747, 166);
			this.w6_cmbox.Name = "w6_cmbox";
			this.w6_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w6_cmbox.TabIndex = 59;
			// 
			// w6_lbl
			// 
			this.w6_lbl.AutoSize = true;
			this.w6_lbl.Location = new System.Drawing.Point(658, 169);
			this.w6_lbl.Name = "w6_lbl";
			this.w6_lbl.Size = new System.Drawing.Size(68, 13);
			this.w6_lbl.TabIndex = 58;
			this.w6_lbl.Text = "Weight #06:";
			// 
			// sGrid6_browse_btn
			// 
			this.sGrid6_browse_btn.Location = new System.Drawing.Point(595, 162);
			this.sGrid6_browse_btn.Name = "sGrid6_browse_btn";
			this.sGrid6_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid6_browse_btn.TabIndex = 57;
			this.sGrid6_browse_btn.Text = "...";
			this.sGrid6_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid6_browse_btn.Click += new System.EventHandler(this.sGrid6_browse_btn_Click);
			// 
			// sGrid6_cmbox
			// 
			this.sGrid6_cmbox.FormattingEnabled = true;
			this.sGrid6_cmbox.Location = new System.Drawing.Point(446, 164);
			this.sGrid6_cmbox.Name = "sGrid6_cmbox";
			this.sGrid6_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid6_cmbox.TabIndex = 56;
			// 
			// sGrid6_lbl
			// 
			this.sGrid6_lbl.AutoSize = true;
			this.sGrid6_lbl.Location = new System.Drawing.Point(327, 169);
			this.sGrid6_lbl.Name = "sGrid6_lbl";
			this.sGrid6_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid6_lbl.TabIndex = 55;
			this.sGrid6_lbl.Text = "Simulation Grid #06:";
			// 
			// w5_cmbox
			// 
			this.w5_cmbox.FormattingEnabled = true;
			this.w5_cmbox.Location = new System.Drawing.Point(747, 137);
			this.w5_cmbox.Name = "w5_cmbox";
			this.w5_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w5_cmbox.TabIndex = 54;
			// 
			// w5_lbl
			// 
			this.w5_lbl.AutoSize = true;
			this.w5_lbl.Location = new System.Drawing.Point(658, 140);
			this.w5_lbl.Name = "w5_lbl";
			this.w5_lbl.Size = new System.Drawing.Size(68, 13);
			this.w5_lbl.TabIndex = 53;
			this.w5_lbl.Text = "Weight #05:";
			// 
			// sGrid5_browse_btn
			// 
			this.sGrid5_browse_btn.Location = new System.Drawing.Point(595, 137);
			this.sGrid5_browse_btn.Name = "sGrid5_browse_btn";
			this.sGrid5_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid5_browse_btn.TabIndex = 52;
			this.sGrid5_browse_btn.Text = "...";
			this.sGrid5_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid5_browse_btn.Click += new System.EventHandler(this.sGrid5_browse_btn_Click);
			// 
			// sGrid5_cmbox
			// 
			this.sGrid5_cmbox.FormattingEnabled = true;
			this.sGrid5_cmbox.Location = new System.Drawing.Point(446, 137);
			this.sGrid5_cmbox.Name = "sGrid5_cmbox";
			this.sGrid5_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid5_cmbox.TabIndex = 51;
			// 
			// sGrid5_lbl
			// 
			this.sGrid5_lbl.AutoSize = true;
			this.sGrid5_lbl.Location = new System.Drawing.Point(327, 142);
			this.sGrid5_lbl.Name = "sGrid5_lbl";
			this.sGrid5_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid5_lbl.TabIndex = 50;
			this.sGrid5_lbl.Text = "Simulation Grid #05:";
			// 
			// w4_cmbox
			// 
			this.w4_cmbox.FormattingEnabled = true;
			this.w4_cmbox.Location = new System.Drawing.Point(747, 110);
			this.w4_cmbox.Name = "w4_cmbox";
			this.w4_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w4_cmbox.TabIndex = 49;
			// 
			// w4_lbl
			// 
			this.w4_lbl.AutoSize = true;
			this.w4_lbl.Location = new System.Drawing.Point(658, 113);
			this.w4_lbl.Name = "w4_lbl";
			this.w4_lbl.Size = new System.Drawing.Size(68, 13);
			this.w4_lbl.TabIndex = 48;
			this.w4_lbl.Text = "Weight #04:";
			// 
			// sGrid4_browse_btn
			// 
			this.sGrid4_browse_btn.Location = new System.Drawing.Point(595, 108);
			this.sGrid4_browse_btn.Name = "sGrid4_browse_btn";
			this.sGrid4_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid4_browse_btn.TabIndex = 47;
			this.sGrid4_browse_btn.Text = "...";
			this.sGrid4_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid4_browse_btn.Click += new System.EventHandler(this.sGrid4_browse_btn_Click);
			// 
			// sGrid4_cmbox
			// 
			this.sGrid4_cmbox.FormattingEnabled = true;
			this.sGrid4_cmbox.Location = new System.Drawing.Point(446, 110);
			this.sGrid4_cmbox.Name = "sGrid4_cmbox";
			this.sGrid4_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid4_cmbox.TabIndex = 46;
			// 
			// sGrid4_lbl
			// 
			this.sGrid4_lbl.AutoSize = true;
			this.sGrid4_lbl.Location = new System.Drawing.Point(327, 113);
			this.sGrid4_lbl.Name = "sGrid4_lbl";
			this.sGrid4_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid4_lbl.TabIndex = 45;
			this.sGrid4_lbl.Text = "Simulation Grid #04:";
			// 
			// w3_cmbox
			// 
			this.w3_cmbox.FormattingEnabled = true;
			this.w3_cmbox.Location = new System.Drawing.Point(747, 81);
			this.w3_cmbox.Name = "w3_cmbox";
			this.w3_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w3_cmbox.TabIndex = 44;
			// 
			// w3_lbl
			// 
			this.w3_lbl.AutoSize = true;
			this.w3_lbl.Location = new System.Drawing.Point(658, 86);
			this.w3_lbl.Name = "w3_lbl";
			this.w3_lbl.Size = new System.Drawing.Size(68, 13);
			this.w3_lbl.TabIndex = 43;
			this.w3_lbl.Text = "Weight #03:";
			// 
			// sGrid3_browse_btn
			// 
			this.sGrid3_browse_btn.Location = new System.Drawing.Point(595, 79);
			this.sGrid3_browse_btn.Name = "sGrid3_browse_btn";
			this.sGrid3_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid3_browse_btn.TabIndex = 42;
			this.sGrid3_browse_btn.Text = "...";
			this.sGrid3_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid3_browse_btn.Click += new System.EventHandler(this.sGrid3_browse_btn_Click);
			// 
			// sGrid3_cmbox
			// 
			this.sGrid3_cmbox.FormattingEnabled = true;
			this.sGrid3_cmbox.Location = new System.Drawing.Point(446, 81);
			this.sGrid3_cmbox.Name = "sGrid3_cmbox";
			this.sGrid3_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid3_cmbox.TabIndex = 41;
			// 
			// sGrid3_lbl
			// 
			this.sGrid3_lbl.AutoSize = true;
			this.sGrid3_lbl.Location = new System.Drawing.Point(327, 88);
			this.sGrid3_lbl.Name = "sGrid3_lbl";
			this.sGrid3_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid3_lbl.TabIndex = 40;
			this.sGrid3_lbl.Text = "Simulation Grid #03:";
			// 
			// w2_cmbox
			// 
			this.w2_cmbox.FormattingEnabled = true;
			this.w2_cmbox.Location = new System.Drawing.Point(747, 54);
			this.w2_cmbox.Name = "w2_cmbox";
			this.w2_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w2_cmbox.TabIndex = 39;
			// 
			// w2_lbl
			// 
			this.w2_lbl.AutoSize = true;
			this.w2_lbl.Location = new System.Drawing.Point(658, 57);
			this.w2_lbl.Name = "w2_lbl";
			this.w2_lbl.Size = new System.Drawing.Size(68, 13);
			this.w2_lbl.TabIndex = 38;
			this.w2_lbl.Text = "Weight #02:";
			// 
			// sGrid2_browse_btn
			// 
			this.sGrid2_browse_btn.Location = new System.Drawing.Point(595, 52);
			this.sGrid2_browse_btn.Name = "sGrid2_browse_btn";
			this.sGrid2_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid2_browse_btn.TabIndex = 37;
			this.sGrid2_browse_btn.Text = "...";
			this.sGrid2_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid2_browse_btn.Click += new System.EventHandler(this.sGrid2_browse_btn_Click);
			// 
			// sGrid2_cmbox
			// 
			this.sGrid2_cmbox.FormattingEnabled = true;
			this.sGrid2_cmbox.Location = new System.Drawing.Point(446, 54);
			this.sGrid2_cmbox.Name = "sGrid2_cmbox";
			this.sGrid2_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid2_cmbox.TabIndex = 36;
			// 
			// sGrid2_lbl
			// 
			this.sGrid2_lbl.AutoSize = true;
			this.sGrid2_lbl.Location = new System.Drawing.Point(327, 57);
			this.sGrid2_lbl.Name = "sGrid2_lbl";
			this.sGrid2_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid2_lbl.TabIndex = 35;
			this.sGrid2_lbl.Text = "Simulation Grid #02:";
			// 
			// tGrid10_browse_btn
			// 
			this.tGrid10_browse_btn.Location = new System.Drawing.Point(271, 274);
			this.tGrid10_browse_btn.Name = "tGrid10_browse_btn";
			this.tGrid10_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid10_browse_btn.TabIndex = 34;
			this.tGrid10_browse_btn.Text = "...";
			this.tGrid10_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid10_browse_btn.Click += new System.EventHandler(this.tGrid10_browse_btn_Click);
			// 
			// tGrid10_cmbox
			// 
			this.tGrid10_cmbox.FormattingEnabled = true;
			this.tGrid10_cmbox.Location = new System.Drawing.Point(124, 274);
			this.tGrid10_cmbox.Name = "tGrid10_cmbox";
			this.tGrid10_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid10_cmbox.TabIndex = 33;
			// 
			// tGrid10_lbl
			// 
			this.tGrid10_lbl.AutoSize = true;
			this.tGrid10_lbl.Location = new System.Drawing.Point(21, 277);
			this.tGrid10_lbl.Name = "tGrid10_lbl";
			this.tGrid10_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid10_lbl.TabIndex = 32;
			this.tGrid10_lbl.Text = "Training Grid #10:";
			// 
			// tGrid9_browse_btn
			// 
			this.tGrid9_browse_btn.Location = new System.Drawing.Point(271, 244);
			this.tGrid9_browse_btn.Name = "tGrid9_browse_btn";
			this.tGrid9_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid9_browse_btn.TabIndex = 31;
			this.tGrid9_browse_btn.Text = "...";
			this.tGrid9_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid9_browse_btn.Click += new System.EventHandler(this.tGrid9_browse_btn_Click);
			// 
			// tGrid9_cmbox
			// 
			this.tGrid9_cmbox.FormattingEnabled = true;
			this.tGrid9_cmbox.Location = new System.Drawing.Point(124, 244);
			this.tGrid9_cmbox.Name = "tGrid9_cmbox";
			this.tGrid9_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid9_cmbox.TabIndex = 30;
			// 
			// tGrid9_lbl
			// 
			this.tGrid9_lbl.AutoSize = true;
			this.tGrid9_lbl.Location = new System.Drawing.Point(21, 247);
			this.tGrid9_lbl.Name = "tGrid9_lbl";
			this.tGrid9_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid9_lbl.TabIndex = 29;
			this.tGrid9_lbl.Text = "Training Grid #09:";
			// 
			// tGrid8_browse_btn
			// 
			this.tGrid8_browse_btn.Location = new System.Drawing.Point(271, 215);
			this.tGrid8_browse_btn.Name = "tGrid8_browse_btn";
			this.tGrid8_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid8_browse_btn.TabIndex = 28;
			this.tGrid8_browse_btn.Text = "...";
			this.tGrid8_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid8_browse_btn.Click += new System.EventHandler(this.tGrid8_browse_btn_Click);
			// 
			// tGrid8_cmbox
			// 
			this.tGrid8_cmbox.FormattingEnabled = true;
			this.tGrid8_cmbox.Location = new System.Drawing.Point(124, 217);
			this.tGrid8_cmbox.Name = "tGrid8_cmbox";
			this.tGrid8_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid8_cmbox.TabIndex = 27;
			// 
			// tGrid8_lbl
			// 
			this.tGrid8_lbl.AutoSize = true;
			this.tGrid8_lbl.Location = new System.Drawing.Point(21, 220);
			this.tGrid8_lbl.Name = "tGrid8_lbl";
			this.tGrid8_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid8_lbl.TabIndex = 26;
			this.tGrid8_lbl.Text = "Training Grid #08:";
			// 
			// tGrid7_browse_btn
			// 
			this.tGrid7_browse_btn.Location = new System.Drawing.Point(271, 190);
			this.tGrid7_browse_btn.Name = "tGrid7_browse_btn";
			this.tGrid7_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid7_browse_btn.TabIndex = 25;
			this.tGrid7_browse_btn.Text = "...";
			this.tGrid7_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid7_browse_btn.Click += new System.EventHandler(this.tGrid7_browse_btn_Click);
			// 
			// tGrid7_cmbox
			// 
			this.tGrid7_cmbox.FormattingEnabled = true;
			this.tGrid7_cmbox.Location = new System.Drawing.Point(124, 190);
			this.tGrid7_cmbox.Name = "tGrid7_cmbox";
			this.tGrid7_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid7_cmbox.TabIndex = 24;
			// 
			// tGrid7_lbl
			// 
			this.tGrid7_lbl.AutoSize = true;
			this.tGrid7_lbl.Location = new System.Drawing.Point(21, 193);
			this.tGrid7_lbl.Name = "tGrid7_lbl";
			this.tGrid7_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid7_lbl.TabIndex = 23;
			this.tGrid7_lbl.Text = "Training Grid #07:";
			// 
			// tGrid6_browse_btn
			// 
			this.tGrid6_browse_btn.Location = new System.Drawing.Point(271, 164);
			this.tGrid6_browse_btn.Name = "tGrid6_browse_btn";
			this.tGrid6_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid6_browse_btn.TabIndex = 22;
			this.tGrid6_browse_btn.Text = "...";
			this.tGrid6_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid6_browse_btn.Click += new System.EventHandler(this.tGrid6_browse_btn_Click);
			// 
			// tGrid6_cmbox
			// 
			this.tGrid6_cmbox.FormattingEnabled = true;
			this.tGrid6_cmbox.Location = new System.Drawing.Point(124, 164);
			this.tGrid6_cmbox.Name = "tGrid6_cmbox";
			this.tGrid6_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid6_cmbox.TabIndex = 21;
			// 
			// tGrid6_lbl
			// 
			this.tGrid6_lbl.AutoSize = true;
			this.tGrid6_lbl.Location = new System.Drawing.Point(21, 167);
			this.tGrid6_lbl.Name = "tGrid6_lbl";
			this.tGrid6_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid6_lbl.TabIndex = 20;
			this.tGrid6_lbl.Text = "Training Grid #06:";
			// 
			// tGrid5_browse_btn
			// 
			this.tGrid5_browse_btn.Location = new System.Drawing.Point(271, 137);
			this.tGrid5_browse_btn.Name = "tGrid5_browse_btn";
			this.tGrid5_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid5_browse_btn.TabIndex = 19;
			this.tGrid5_browse_btn.Text = "...";
			this.tGrid5_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid5_browse_btn.Click += new System.EventHandler(this.tGrid5_browse_btn_Click);
			// 
			// tGrid5_cmbox
			// 
			this.tGrid5_cmbox.FormattingEnabled = true;
			this.tGrid5_cmbox.Location = new System.Drawing.Point(124, 137);
			this.tGrid5_cmbox.Name = "tGrid5_cmbox";
			this.tGrid5_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid5_cmbox.TabIndex = 18;
			// 
			// tGrid5_lbl
			// 
			this.tGrid5_lbl.AutoSize = true;
			this.tGrid5_lbl.Location = new System.Drawing.Point(21, 140);
			this.tGrid5_lbl.Name = "tGrid5_lbl";
			this.tGrid5_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid5_lbl.TabIndex = 17;
			this.tGrid5_lbl.Text = "Training Grid #05:";
			// 
			// tGrid4_browse_btn
			// 
			this.tGrid4_browse_btn.Location = new System.Drawing.Point(271, 110);
			this.tGrid4_browse_btn.Name = "tGrid4_browse_btn";
			this.tGrid4_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid4_browse_btn.TabIndex = 16;
			this.tGrid4_browse_btn.Text = "...";
			this.tGrid4_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid4_browse_btn.Click += new System.EventHandler(this.tGrid4_browse_btn_Click);
			// 
			// tGrid4_cmbox
			// 
			this.tGrid4_cmbox.FormattingEnabled = true;
			this.tGrid4_cmbox.Location = new System.Drawing.Point(124, 110);
			this.tGrid4_cmbox.Name = "tGrid4_cmbox";
			this.tGrid4_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid4_cmbox.TabIndex = 15;
			// 
			// tGrid4_lbl
			// 
			this.tGrid4_lbl.AutoSize = true;
			this.tGrid4_lbl.Location = new System.Drawing.Point(21, 113);
			this.tGrid4_lbl.Name = "tGrid4_lbl";
			this.tGrid4_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid4_lbl.TabIndex = 14;
			this.tGrid4_lbl.Text = "Training Grid #04:";
			// 
			// tGrid3_browse_btn
			// 
			this.tGrid3_browse_btn.Location = new System.Drawing.Point(271, 83);
			this.tGrid3_browse_btn.Name = "tGrid3_browse_btn";
			this.tGrid3_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid3_browse_btn.TabIndex = 13;
			this.tGrid3_browse_btn.Text = "...";
			this.tGrid3_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid3_browse_btn.Click += new System.EventHandler(this.tGrid3_browse_btn_Click);
			// 
			// tGrid3_cmbox
			// 
			this.tGrid3_cmbox.FormattingEnabled = true;
			this.tGrid3_cmbox.Location = new System.Drawing.Point(124, 83);
			this.tGrid3_cmbox.Name = "tGrid3_cmbox";
			this.tGrid3_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid3_cmbox.TabIndex = 12;
			// 
			// tGrid3_lbl
			// 
			this.tGrid3_lbl.AutoSize = true;
			this.tGrid3_lbl.Location = new System.Drawing.Point(21, 86);
			this.tGrid3_lbl.Name = "tGrid3_lbl";
			this.tGrid3_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid3_lbl.TabIndex = 11;
			this.tGrid3_lbl.Text = "Training Grid #03:";
			// 
			// tGrid2_browse_btn
			// 
			this.tGrid2_browse_btn.Location = new System.Drawing.Point(271, 55);
			this.tGrid2_browse_btn.Name = "tGrid2_browse_btn";
			this.tGrid2_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid2_browse_btn.TabIndex = 10;
			this.tGrid2_browse_btn.Text = "...";
			this.tGrid2_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid2_browse_btn.Click += new System.EventHandler(this.tGrid2_browse_btn_Click);
			// 
			// tGrid2_cmbox
			// 
			this.tGrid2_cmbox.FormattingEnabled = true;
			this.tGrid2_cmbox.Location = new System.Drawing.Point(124, 54);
			this.tGrid2_cmbox.Name = "tGrid2_cmbox";
			this.tGrid2_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid2_cmbox.TabIndex = 9;
			// 
			// tGrid2_lbl
			// 
			this.tGrid2_lbl.AutoSize = true;
			this.tGrid2_lbl.Location = new System.Drawing.Point(21, 57);
			this.tGrid2_lbl.Name = "tGrid2_lbl";
			this.tGrid2_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid2_lbl.TabIndex = 8;
			this.tGrid2_lbl.Text = "Training Grid #02:";
			// 
			// w1_cmbox
			// 
			this.w1_cmbox.FormattingEnabled = true;
			this.w1_cmbox.Location = new System.Drawing.Point(747, 28);
			this.w1_cmbox.Name = "w1_cmbox";
			this.w1_cmbox.Size = new System.Drawing.Size(45, 21);
			this.w1_cmbox.TabIndex = 7;
			// 
			// w1_lbl
			// 
			this.w1_lbl.AutoSize = true;
			this.w1_lbl.Location = new System.Drawing.Point(658, 31);
			this.w1_lbl.Name = "w1_lbl";
			this.w1_lbl.Size = new System.Drawing.Size(68, 13);
			this.w1_lbl.TabIndex = 6;
			this.w1_lbl.Text = "Weight #01:";
			// 
			// sGrid1_browse_btn
			// 
			this.sGrid1_browse_btn.Location = new System.Drawing.Point(595, 26);
			this.sGrid1_browse_btn.Name = "sGrid1_browse_btn";
			this.sGrid1_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.sGrid1_browse_btn.TabIndex = 5;
			this.sGrid1_browse_btn.Text = "...";
			this.sGrid1_browse_btn.UseVisualStyleBackColor = true;
			this.sGrid1_browse_btn.Click += new System.EventHandler(this.sGrid1_browse_btn_Click);
			// 
			// sGrid1_cmbox
			// 
			this.sGrid1_cmbox.FormattingEnabled = true;
			this.sGrid1_cmbox.Location = new System.Drawing.Point(446, 26);
			this.sGrid1_cmbox.Name = "sGrid1_cmbox";
			this.sGrid1_cmbox.Size = new System.Drawing.Size(130, 21);
			this.sGrid1_cmbox.TabIndex = 4;
			// 
			// sGrid1_lbl
			// 
			this.sGrid1_lbl.AutoSize = true;
			this.sGrid1_lbl.Location = new System.Drawing.Point(327, 29);
			this.sGrid1_lbl.Name = "sGrid1_lbl";
			this.sGrid1_lbl.Size = new System.Drawing.Size(104, 13);
			this.sGrid1_lbl.TabIndex = 3;
			this.sGrid1_lbl.Text = "Simulation Grid #01:";
			// 
			// tGrid1_browse_btn
			// 
			this.tGrid1_browse_btn.Location = new System.Drawing.Point(271, 26);
			this.tGrid1_browse_btn.Name = "tGrid1_browse_btn";
			this.tGrid1_browse_btn.Size = new System.Drawing.Size(35, 23);
			this.tGrid1_browse_btn.TabIndex = 2;
			this.tGrid1_browse_btn.Text = "...";
			this.tGrid1_browse_btn.UseVisualStyleBackColor = true;
			this.tGrid1_browse_btn.Click += new System.EventHandler(this.tGrid1_browse_btn_Click);
			// 
			// tGrid1_cmbox
			// 
			this.tGrid1_cmbox.FormattingEnabled = true;
			this.tGrid1_cmbox.Location = new System.Drawing.Point(124, 26);
			this.tGrid1_cmbox.Name = "tGrid1_cmbox";
			this.tGrid1_cmbox.Size = new System.Drawing.Size(130, 21);
			this.tGrid1_cmbox.TabIndex = 1;
			// 
			// tGrid1_lbl
			// 
			this.tGrid1_lbl.AutoSize = true;
			this.tGrid1_lbl.Location = new System.Drawing.Point(21, 29);
			this.tGrid1_lbl.Name = "tGrid1_lbl";
			this.tGrid1_lbl.Size = new System.Drawing.Size(94, 13);
			this.tGrid1_lbl.TabIndex = 0;
			this.tGrid1_lbl.Text = "Training Grid #01:";
			// 
			// target_areas_grpbx
			// 
			this.target_areas_grpbx.Controls.Add(this.targetGrid_browse_btn);
			this.target_areas_grpbx.Controls.Add(this.targetGrid_cmbox);
			this.target_areas_grpbx.Controls.Add(this.targetGrid_lbl);
			this.target_areas_grpbx.Location = new System.Drawing.Point(482, 361);
			this.target_areas_grpbx.Name = "target_areas_grpbx";
			this.target_areas_grpbx.Size = new System.Drawing.Size(346, 48);
			this.target_areas_grpbx.TabIndex = 15;
			this.target_areas_grpbx.TabStop = false;
			this.target_areas_grpbx.Text = "Target Areas Definition Grid:";
			// 
			// targetGrid_browse_btn
			// 
			this.targetGrid_browse_btn.Location = new System.Drawing.Point(296, 17);
			this.targetGrid_browse_btn.Name = "targetGrid_browse_btn";
			this.targetGrid_browse_btn.Size = new System.Drawing.Size(40, 23);
			this.targetGrid_browse_btn.TabIndex = 2;
			this.targetGrid_browse_btn.Text = "...";
			this.targetGrid_browse_btn.UseVisualStyleBackColor = true;
			this.targetGrid_browse_btn.Click += new System.EventHandler(this.targetGrid_browse_btn_Click);
			// 
			// targetGrid_cmbox
			// 
			this.targetGrid_cmbox.FormattingEnabled = true;
			this.targetGrid_cmbox.Location = new System.Drawing.Point(112, 17);
			this.targetGrid_cmbox.Name = "targetGrid_cmbox";
			this.targetGrid_cmbox.Size = new System.Drawing.Size(168, 21);
			this.targetGrid_cmbox.TabIndex = 1;
			// 
			// targetGrid_lbl
			// 
			this.targetGrid_lbl.AutoSize = true;
			this.targetGrid_lbl.Location = new System.Drawing.Point(26, 20);
			this.targetGrid_lbl.Name = "targetGrid_lbl";
			this.targetGrid_lbl.Size = new System.Drawing.Size(65, 13);
			this.targetGrid_lbl.TabIndex = 0;
			this.targetGrid_lbl.Text = "Target Grid:";
			// 
			// fcnn_grpbx
			// 
			this.fcnn_grpbx.Controls.Add(this.outFC_cmbox);
			this.fcnn_grpbx.Controls.Add(this.outFC_lbl);
			this.fcnn_grpbx.Location = new System.Drawing.Point(12, 361);
			this.fcnn_grpbx.Name = "fcnn_grpbx";
			this.fcnn_grpbx.Size = new System.Drawing.Size(333, 59);
			this.fcnn_grpbx.TabIndex = 16;
			this.fcnn_grpbx.TabStop = false;
			this.fcnn_grpbx.Text = "FCNN Controls:";
			// 
			// outFC_cmbox
			// 
			this.outFC_cmbox.FormattingEnabled = true;
			this.outFC_cmbox.Location = new System.Drawing.Point(160, 24);
			this.outFC_cmbox.Name = "outFC_cmbox";
			this.outFC_cmbox.Size = new System.Drawing.Size(146, 21);
			this.outFC_cmbox.TabIndex = 1;
			// 
			// outFC_lbl
			// 
			this.outFC_lbl.AutoSize = true;
			this.outFC_lbl.Location = new System.Drawing.Point(18, 27);
			this.outFC_lbl.Name = "outFC_lbl";
			this.outFC_lbl.Size = new System.Drawing.Size(133, 13);
			this.outFC_lbl.TabIndex = 0;
			this.outFC_lbl.Text = "Output Transfer Function:";
			// 
			// lmnn_grpbx
			// 
			this.lmnn_grpbx.Controls.Add(this.sseGoal_txtbox);
			this.lmnn_grpbx.Controls.Add(this.sseGoal_lbl);
			this.lmnn_grpbx.Controls.Add(this.maxEpoch_txtbox);
			this.lmnn_grpbx.Controls.Add(this.maxEpoch_lbl);
			this.lmnn_grpbx.Controls.Add(this.outTF_cmbox);
			this.lmnn_grpbx.Controls.Add(this.outTF_lbl);
			this.lmnn_grpbx.Controls.Add(this.inTF_cmbox);
			this.lmnn_grpbx.Controls.Add(this.inTF_lbl);
			this.lmnn_grpbx.Location = new System.Drawing.Point(15, 426);
			this.lmnn_grpbx.Name = "lmnn_grpbx";
			this.lmnn_grpbx.Size = new System.Drawing.Size(333, 150);
			this.lmnn_grpbx.TabIndex = 17;
			this.lmnn_grpbx.TabStop = false;
			this.lmnn_grpbx.Text = "LMNN Controls:";
			// 
			// sseGoal_txtbox
			// 
			this.sseGoal_txtbox.Location = new System.Drawing.Point(172, 116);
			this.sseGoal_txtbox.Name = "sseGoal_txtbox";
			this.sseGoal_txtbox.Size = new System.Drawing.Size(64, 21);
			this.sseGoal_txtbox.TabIndex = 7;
			// 
			// sseGoal_lbl
			// 
			this.sseGoal_lbl.AutoSize = true;
			this.sseGoal_lbl.Location = new System.Drawing.Point(18, 116);
			this.sseGoal_lbl.Name = "sseGoal_lbl";
			this.sseGoal_lbl.Size = new System.Drawing.Size(136, 13);
			this.sseGoal_lbl.TabIndex = 6;
			this.sseGoal_lbl.Text = "Acceptable Error (0<e<1):";
			// 
			// maxEpoch_txtbox
			// 
			this.maxEpoch_txtbox.Location = new System.Drawing.Point(172, 84);
			this.maxEpoch_txtbox.Name = "maxEpoch_txtbox";
			this.maxEpoch_txtbox.Size = new System.Drawing.Size(64, 21);
			this.maxEpoch_txtbox.TabIndex = 5;
			// 
			// maxEpoch_lbl
			// 
			this.maxEpoch_lbl.AutoSize = true;
			this.maxEpoch_lbl.Location = new System.Drawing.Point(18, 87);
			this.maxEpoch_lbl.Name = "maxEpoch_lbl";
			this.maxEpoch_lbl.Size = new System.Drawing.Size(109, 13);
			this.maxEpoch_lbl.TabIndex = 4;
			this.maxEpoch_lbl.Text = "Max Training Epochs:";
			// 
			// outTF_cmbox
			// 
			this.outTF_cmbox.FormattingEnabled = true;
			this.outTF_cmbox.Location = new System.Drawing.Point(172, 54);
			this.outTF_cmbox.Name = "outTF_cmbox";
			this.outTF_cmbox.Size = new System.Drawing.Size(145, 21);
			this.outTF_cmbox.TabIndex = 3;
			// 
			// outTF_lbl
			// 
			this.outTF_lbl.AutoSize = true;
			this.outTF_lbl.Location = new System.Drawing.Point(18, 57);
			this.outTF_lbl.Name = "outTF_lbl";
			this.outTF_lbl.Size = new System.Drawing.Size(133, 13);
			this.outTF_lbl.TabIndex = 2;
			this.outTF_lbl.Text = "Output Transfer Function:";
			// 
			// inTF_cmbox
			// 
			this.inTF_cmbox.FormattingEnabled = true;
			this.inTF_cmbox.Location = new System.Drawing.Point(172, 23);
			this.inTF_cmbox.Name = "inTF_cmbox";
			this.inTF_cmbox.Size = new System.Drawing.Size(145, 21);
			this.inTF_cmbox.TabIndex = 1;
			// 
			// inTF_lbl
			// 
			this.inTF_lbl.AutoSize = true;
			this.inTF_lbl.Location = new System.Drawing.Point(15, 26);
			this.inTF_lbl.Name = "inTF_lbl";
			this.inTF_lbl.Size = new System.Drawing.Size(125, 13);
			this.inTF_lbl.TabIndex = 0;
			this.inTF_lbl.Text = "Input Transfer Function:";
			// 
			// output_grpbx
			// 
			this.output_grpbx.Controls.Add(this.outDB_browse_btn);
			this.output_grpbx.Controls.Add(this.outDB_cmbox);
			this.output_grpbx.Controls.Add(this.outDB);
			this.output_grpbx.Controls.Add(this.nnSelect_cmbox);
			this.output_grpbx.Controls.Add(this.nnSelect_lbl);
			this.output_grpbx.Location = new System.Drawing.Point(368, 426);
			this.output_grpbx.Name = "output_grpbx";
			this.output_grpbx.Size = new System.Drawing.Size(460, 100);
			this.output_grpbx.TabIndex = 18;
			this.output_grpbx.TabStop = false;
			this.output_grpbx.Text = "NN Algorithm and Output";
			// 
			// outDB_browse_btn
			// 
			this.outDB_browse_btn.Location = new System.Drawing.Point(410, 60);
			this.outDB_browse_btn.Name = "outDB_browse_btn";
			this.outDB_browse_btn.Size = new System.Drawing.Size(40, 23);
			this.outDB_browse_btn.TabIndex = 4;
			this.outDB_browse_btn.Text = "...";
			this.outDB_browse_btn.UseVisualStyleBackColor = true;
			this.outDB_browse_btn.Click += new System.EventHandler(this.outDB_browse_btn_Click);
			// 
			// outDB_cmbox
			// 
			this.outDB_cmbox.FormattingEnabled = true;
			this.outDB_cmbox.Location = new System.Drawing.Point(114, 62);
			this.outDB_cmbox.Name = "outDB_cmbox";
			this.outDB_cmbox.Size = new System.Drawing.Size(280, 21);
			this.outDB_cmbox.TabIndex = 3;
			// 
			// outDB
			// 
			this.outDB.AutoSize = true;
			this.outDB.Location = new System.Drawing.Point(7, 62);
			this.outDB.Name = "outDB";
			this.outDB.Size = new System.Drawing.Size(94, 13);
			this.outDB.TabIndex = 2;
			this.outDB.Text = "Output Database:";
			// 
			// nnSelect_cmbox
			// 
			this.nnSelect_cmbox.FormattingEnabled = true;
			this.nnSelect_cmbox.Location = new System.Drawing.Point(114, 30);
			this.nnSelect_cmbox.Name = "nnSelect_cmbox";
			this.nnSelect_cmbox.Size = new System.Drawing.Size(280, 21);
			this.nnSelect_cmbox.TabIndex = 1;
			// 
			// nnSelect_lbl
			// 
			this.nnSelect_lbl.AutoSize = true;
			this.nnSelect_lbl.Location = new System.Drawing.Point(28, 33);
			this.nnSelect_lbl.Name = "nnSelect_lbl";
			this.nnSelect_lbl.Size = new System.Drawing.Size(73, 13);
			this.nnSelect_lbl.TabIndex = 0;
			this.nnSelect_lbl.Text = "NN Algorithm:";
			// 
			// tOpenFileDialog1
			// 
			this.tOpenFileDialog1.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog2
			// 
			this.tOpenFileDialog2.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog3
			// 
			this.tOpenFileDialog3.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog4
			// 
			this.tOpenFileDialog4.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog5
			// 
			this.tOpenFileDialog5.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog6
			// 
			this.tOpenFileDialog6.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 590);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(836, 22);
			this.statusStrip1.TabIndex = 19;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// tOpenFileDialog7
			// 
			this.tOpenFileDialog7.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog8
			// 
			this.tOpenFileDialog8.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog9
			// 
			this.tOpenFileDialog9.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// tOpenFileDialog10
			// 
			this.tOpenFileDialog10.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog1
			// 
			this.sOpenFileDialog1.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog2
			// 
			this.sOpenFileDialog2.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog3
			// 
			this.sOpenFileDialog3.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog4
			// 
			this.sOpenFileDialog4.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog5
			// 
			this.sOpenFileDialog5.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog6
			// 
			this.sOpenFileDialog6.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog7
			// 
			this.sOpenFileDialog7.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog8
			// 
			this.sOpenFileDialog8.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog9
			// 
			this.sOpenFileDialog9.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// sOpenFileDialog10
			// 
			this.sOpenFileDialog10.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.Description = "Browse for the directory of Train/Simulation/Targets Grids";
			// 
			// tgOpenFileDialog
			// 
			this.tgOpenFileDialog.Filter = "Grid Files (*.grd)|*.grd";
			// 
			// outDB_saveFileDialog
			// 
			this.outDB_saveFileDialog.Filter = "GDB files (*.gdb)|*.GDB";
			// 
			// nn_cta
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(836, 612);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.output_grpbx);
			this.Controls.Add(this.lmnn_grpbx);
			this.Controls.Add(this.fcnn_grpbx);
			this.Controls.Add(this.target_areas_grpbx);
			this.Controls.Add(this.input_grpbox);
			this.Controls.Add(this.dir_inputs_selected_lbl);
			this.Controls.Add(this.input_grids_dir_lbl);
			this.Controls.Add(this.ok_btn);
			this.Controls.Add(this.cancel_btn);
			this.ShowIcon = false;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "nn_cta";
			this.Text = "OBTAVEX Predictive Targeting Neural Network GX v. 2.01";
			this.input_grpbox.ResumeLayout(false);
			this.input_grpbox.PerformLayout();
			this.target_areas_grpbx.ResumeLayout(false);
			this.target_areas_grpbx.PerformLayout();
			this.fcnn_grpbx.ResumeLayout(false);
			this.fcnn_grpbx.PerformLayout();
			this.lmnn_grpbx.ResumeLayout(false);
			this.lmnn_grpbx.PerformLayout();
			this.output_grpbx.ResumeLayout(false);
			this.output_grpbx.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Lets the user pick the target grid, starting in sGridPath, and stores the name with the
		/// folder part cut off by length.
		/// </summary>
		private void targetGrid_browse_btn_Click(object sender, EventArgs e)
		{
            tgOpenFileDialog.InitialDirectory = sGridPath;
			if (tgOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Removes as many leading characters as sGridPath has, without checking the
                // prefix. D:\g\t.grd with sGridPath D:\g leaves \t.grd, which starts with the
                // separator. The chosen file is expected to lie directly in sGridPath.
                targetGrid_cmbox.Text = tgOpenFileDialog.FileName.Remove(0, sGridPath.Length);
            }
		}

		/// <summary>
		/// Picks the output database name, starting in the working directory.
		/// </summary>
		private void outDB_browse_btn_Click(object sender, EventArgs e)
		{
             // Refreshes sLocalPath from the host before the dialog opens, so the starting folder
             // and the length removed below match the current working directory.
             GeoEngine.Core.GXNet.CSYS.IGetDirectory(0, ref sLocalPath);
             outDB_saveFileDialog.InitialDirectory = sLocalPath;
             if (outDB_saveFileDialog.ShowDialog() == DialogResult.OK)
             {
                 // Cuts the working-directory part by length. Execute appends the remainder
                 // directly to sLocalPath, so a file saved in that folder maps back to the chosen
                 // path.
                 outDB_cmbox.Text = outDB_saveFileDialog.FileName.Remove(0, sLocalPath.Length);
             }		
        }

		/// <summary>
		/// Picks training grid 1, stored under NN_TRAIN_0. Every training and simulation browse
		/// handler opens in sGridPath and keeps the file name with that folder's length removed.
		/// </summary>
		private void tGrid1_browse_btn_Click(object sender, EventArgs e)
		{
            tOpenFileDialog1.InitialDirectory = sGridPath;
            if (tOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tGrid1_cmbox.Text = tOpenFileDialog1.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 2, saved as NN_TRAIN_1 by ok_btn_Click and paired with simulation slot 2
		/// and weight 2.
		/// </summary>
		private void tGrid2_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog2.InitialDirectory = sGridPath;
            if (tOpenFileDialog2.ShowDialog() == DialogResult.OK)
            {
                tGrid2_cmbox.Text = tOpenFileDialog2.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 3, saved as NN_TRAIN_2.
		/// </summary>
		private void tGrid3_browse_btn_Click(object sender, EventArgs e)
		{
            tOpenFileDialog3.InitialDirectory = sGridPath;
            if (tOpenFileDialog3.ShowDialog() == DialogResult.OK)
            {
                tGrid3_cmbox.Text = tOpenFileDialog3.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 4, saved as NN_TRAIN_3.
		/// </summary>
		private void tGrid4_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog4.InitialDirectory = sGridPath;
            if (tOpenFileDialog4.ShowDialog() == DialogResult.OK)
            {
                tGrid4_cmbox.Text = tOpenFileDialog4.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 5, saved as NN_TRAIN_4.
		/// </summary>
		private void tGrid5_browse_btn_Click(object sender, EventArgs e)
		{
            tOpenFileDialog5.InitialDirectory = sGridPath;
            if (tOpenFileDialog5.ShowDialog() == DialogResult.OK)
            {
                tGrid5_cmbox.Text = tOpenFileDialog5.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 6, saved as NN_TRAIN_5.
		/// </summary>
		private void tGrid6_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog6.InitialDirectory = sGridPath;
            if (tOpenFileDialog6.ShowDialog() == DialogResult.OK)
            {
                tGrid6_cmbox.Text = tOpenFileDialog6.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 7, saved as NN_TRAIN_6.
		/// </summary>
		private void tGrid7_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog7.InitialDirectory = sGridPath;
            if (tOpenFileDialog7.ShowDialog() == DialogResult.OK)
            {
                tGrid7_cmbox.Text = tOpenFileDialog7.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 8, saved as NN_TRAIN_7.
		/// </summary>
		private void tGrid8_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog8.InitialDirectory = sGridPath;
            if (tOpenFileDialog8.ShowDialog() == DialogResult.OK)
            {
                tGrid8_cmbox.Text = tOpenFileDialog8.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 9, saved as NN_TRAIN_8.
		/// </summary>
		private void tGrid9_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog9.InitialDirectory = sGridPath;
            if (tOpenFileDialog9.ShowDialog() == DialogResult.OK)
            {
                tGrid9_cmbox.Text = tOpenFileDialog9.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Training slot 10, saved as NN_TRAIN_9, the last slot MAX_GRIDS allows.
		/// </summary>
		private void tGrid10_browse_btn_Click(object sender, EventArgs e)
		{
             tOpenFileDialog10.InitialDirectory = sGridPath;
            if (tOpenFileDialog10.ShowDialog() == DialogResult.OK)
            {
                tGrid10_cmbox.Text = tOpenFileDialog10.FileName.Remove(0, sGridPath.Length);
            }
		}

		/// <summary>
		/// Simulation slot 1, saved as NN_SIM_0. It pairs with training slot 1 and weight 1, and
		/// its geometry sets the reference for all later simulation grids.
		/// </summary>
		private void sGrid1_browse_btn_Click(object sender, EventArgs e)
		{
              sOpenFileDialog1.InitialDirectory = sGridPath;
            if (sOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sGrid1_cmbox.Text = sOpenFileDialog1.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 2, saved as NN_SIM_1.
		/// </summary>
		private void sGrid2_browse_btn_Click(object sender, EventArgs e)
		{
              sOpenFileDialog2.InitialDirectory = sGridPath;
            if (sOpenFileDialog2.ShowDialog() == DialogResult.OK)
            {
                sGrid2_cmbox.Text = sOpenFileDialog2.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 3, saved as NN_SIM_2.
		/// </summary>
		private void sGrid3_browse_btn_Click(object sender, EventArgs e)
		{
             sOpenFileDialog3.InitialDirectory = sGridPath;
            if (sOpenFileDialog3.ShowDialog() == DialogResult.OK)
            {
                sGrid3_cmbox.Text = sOpenFileDialog3.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 4, saved as NN_SIM_3.
		/// </summary>
		private void sGrid4_browse_btn_Click(object sender, EventArgs e)
		{
             sOpenFileDialog4.InitialDirectory = sGridPath;
            if (sOpenFileDialog4.ShowDialog() == DialogResult.OK)
            {
                sGrid4_cmbox.Text = sOpenFileDialog4.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 5, saved as NN_SIM_4.
		/// </summary>
		private void sGrid5_browse_btn_Click(object sender, EventArgs e)
		{
              sOpenFileDialog5.InitialDirectory = sGridPath;
            if (sOpenFileDialog5.ShowDialog() == DialogResult.OK)
            {
                sGrid5_cmbox.Text = sOpenFileDialog5.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 6, saved as NN_SIM_5.
		/// </summary>
		private void sGrid6_browse_btn_Click(object sender, EventArgs e)
		{
             sOpenFileDialog6.InitialDirectory = sGridPath;
            if (sOpenFileDialog6.ShowDialog() == DialogResult.OK)
            {
                sGrid6_cmbox.Text = sOpenFileDialog6.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 7, saved as NN_SIM_6.
		/// </summary>
		private void sGrid7_browse_btn_Click(object sender, EventArgs e)
		{
              sOpenFileDialog7.InitialDirectory = sGridPath;
            if (sOpenFileDialog7.ShowDialog() == DialogResult.OK)
            {
                sGrid7_cmbox.Text = sOpenFileDialog7.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 8, saved as NN_SIM_7.
		/// </summary>
		private void sGrid8_browse_btn_Click(object sender, EventArgs e)
		{
             sOpenFileDialog8.InitialDirectory = sGridPath;
            if (sOpenFileDialog8.ShowDialog() == DialogResult.OK)
            {
                sGrid8_cmbox.Text = sOpenFileDialog8.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 9, saved as NN_SIM_8.
		/// </summary>
		private void sGrid9_browse_btn_Click(object sender, EventArgs e)
		{
              sOpenFileDialog9.InitialDirectory = sGridPath;
            if (sOpenFileDialog9.ShowDialog() == DialogResult.OK)
            {
                sGrid9_cmbox.Text = sOpenFileDialog9.FileName.Remove(0, sGridPath.Length);
            }
        }

		/// <summary>
		/// Simulation slot 10, saved as NN_SIM_9.
		/// </summary>
		private void sGrid10_browse_btn_Click(object sender, EventArgs e)
		{
    	      sOpenFileDialog10.InitialDirectory = sGridPath;
            if (sOpenFileDialog10.ShowDialog() == DialogResult.OK)
            {
                sGrid10_cmbox.Text = sOpenFileDialog10.FileName.Remove(0, sGridPath.Length);
            }
        }
	}
}
