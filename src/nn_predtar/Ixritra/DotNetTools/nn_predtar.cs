/*
 * Drives a GX dialog that trains a neural network on grid data and writes its predictions to a
 * database. Run fills the combo boxes from the grid and GDB files on disk, restores last-session
 * picks from the DUONN settings and shows the form modally. Ok_btn_Click saves every control's
 * text back under those DUONN keys and calls Execute, which reads the keys again rather than the
 * controls. Execute builds a training matrix from training grids sampled at the positive cells of
 * a target grid and a simulation matrix from every cell of the simulation grids. It then trains
 * FCNN, LMNN or both, optionally smooths and clamps the output, and writes X, Y and the prediction
 * as database channels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.DotNetTools
{
    public partial class nn_predtar : GXNETWindowsForm.GXNETWindowsForm
    {
        /// <summary>
        /// Number of training, simulation and weight slots on the form; since each weight can
        /// repeat a slot up to three times, the weighted grid lists built in Execute hold up to 30
        /// names.
        /// </summary>
        private const int MAX_GRIDS = 10;
        /// <summary>
        /// Count of smoothing choices (training, target, result), stored under NN_TUNE_0..2 and
        /// decoded into iSmoothT.
        /// </summary>
        private const int NUM_CONTROLS_GEN = 3;
        /// <summary>
        /// The single FC setting, the output transfer function, kept under NN_TUNEFC_0 and passed
        /// to FCNN through iSmoothN.
        /// </summary>
        private const int NUM_CONTROLS_FC = 1;
        /// <summary>
        /// LM settings: input function, output function, maximum epochs and error goal, kept under
        /// NN_TUNELM_0..3 and passed to LMNN through iSmoothL.
        /// </summary>
        private const int NUM_CONTROLS_LM = 4;

        /// <summary>
        /// Created only by the IntPtr constructor; disposed both in Dispose and in the finally
        /// block of every Execute.
        /// </summary>
        CGXNETCore m_hGxNet = null;
        /// <summary>
        /// Image handle reassigned to each grid Execute opens in turn; the one open when Execute
        /// finishes is disposed in its clean-up step.
        /// </summary>
        CIMG hIMG;
        /// <summary>
        /// Output database, opened in Execute right after CDB.Create and disposed in its clean-up
        /// step.
        /// </summary>
        CDB hDB;
        /// <summary>
        /// X coordinate of each simulation cell, written to the X channel; hVVY plays the same part
        /// for Y.
        /// </summary>
        CVV hVVX;
        CVV hVVY;
        /// <summary>
        /// Reused: first as the per-read buffer for simulation grid values, then recreated with
        /// nRange entries to hold the clamped predictions.
        /// </summary>
        CVV hVVZ;

        /// <summary>
        /// Also the prefix joined to the output database name in Execute and stripped from the save
        /// dialog's path.
        /// </summary>
        string sLocalPath;                          //Local working directory when GX is launched
        /// <summary>
        /// Stays equal to sLocalPath when the folder dialog is cancelled; grid names typed or
        /// browsed into the combo boxes are relative to it.
        /// </summary>
        string sGridPath;                           //Directory containing training & simulation grids

        /// <summary>
        /// Replaced in Execute by 30-entry arrays that hold each named grid as many times as its
        /// weight; empty names mark unused slots.
        /// </summary>
        string[] sTrain;                        //Training grids
        string[] sSim;                          //Simulation grids
        /// <summary>
        /// Text of the weight combo boxes; only "1", "2" or "3" pass the check in Execute.
        /// </summary>
        string[] sWeight;                       //Training grids weights
        /// <summary>
        /// Compared verbatim with the three labels added to nnSelect_cmbox in Run.
        /// </summary>
        string sNN;                             //NN algorithm
        /// <summary>
        /// Name restored in Run, then turned into a full path under sGridPath in Execute.
        /// </summary>
        string sTarget;                         //Target polygon grid
        /// <summary>
        /// Full output path once Execute joins it to sLocalPath, or a default name chosen by method
        /// when nothing was entered.
        /// </summary>
        string sNewDB;                          //Output database name
        /// <summary>
        /// Holds the three smoothing labels, compared verbatim with the strings added to the
        /// smoothing combo boxes in Run.
        /// </summary>
        string[] sTune;                 //Tuning parameters
        string[] sTuneFC;               //Fast Classification Tuning Params
        /// <summary>
        /// Filled from NN_TUNELM_0..3 in Execute; the last two are parsed as numbers.
        /// </summary>
        string[] sTuneLM;               //Levenberg_Marquardt Tuning Params

        /// <summary>
        /// Not assigned in this class, so it keeps int's default 0 when Execute compares the mask
        /// counter p with it.
        /// </summary>
        int zero_int;                       //Zero integer



        /// <summary>
        /// Builds the controls only; no GX handle is created here.
        /// </summary>
        public nn_predtar()
        {
            InitializeComponent();
        }
        public nn_predtar(IntPtr pGeo)
            : this()
        {
            // Wraps the host pointer handed to this overload; InitializeComponent has already run
            // through this().
            m_hGxNet = new CGXNETCore(pGeo);
        }
        /// <summary>
        /// Releases the GX handle, then the form through the base class's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Locks on the form so the handle is released and the field cleared as one step.
            lock (this)
            {
                // The null check together with clearing the field means a second Dispose call
                // skips the handle.
                if (m_hGxNet != null)
                    m_hGxNet.Dispose();
                m_hGxNet = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Main GX execution subroutine.
        /// </summary>
        /// <remarks>
        /// <para>The method name needs to be RUN with the CGXAttribute tag
        /// as shown below.  Code your GX in this subroutine.</para>
        /// </remarks>

        [CGXAttribute("")]
        public void Run()
        {
            // Fresh arrays on every Run, sized by the slot and setting counts; Execute later swaps
            // sTrain and sSim for larger weighted lists.
            sTrain = new string[MAX_GRIDS];
            sSim = new string[MAX_GRIDS];
            sWeight = new string[MAX_GRIDS];
            sTune = new string[NUM_CONTROLS_GEN];
            sTuneFC = new string[NUM_CONTROLS_FC];
            sTuneLM = new string[NUM_CONTROLS_LM];
            sTrain.Initialize();
            sSim.Initialize();
            sWeight.Initialize();
            sTune.Initialize();
            sTuneFC.Initialize();
            sTuneLM.Initialize();
            // Empty starting strings for the values GtString fills by reference further down.
            sNN = "";
            sTarget = "";
            sNewDB = "";
            sLocalPath = "";

            // The working directory is the default grid folder and the only place GDB files are
            // listed and output paths are built.
            CSYS.IGetDirectory(0, ref sLocalPath);

            string sMessageGXLaunch;
            sMessageGXLaunch = "All training, simulation and target grids must be in a single directory;" +
                "\nEither the local working directory or a folder somewhere elese!" +
                "\nPlease browse for the folder with the grids ....\n\nNN results GDB will always be written to the working directory!";

            // Shown before the folder dialog so the user knows every input grid must sit in one
            // folder.
            CSYS.DisplayMessage("Predictive Targeting with Neural Networks starts ...", sMessageGXLaunch);

            // The dialog opens on the working directory; if it is cancelled, sGridPath stays there
            // and the label keeps its designer text.
            folderBrowserDialog.SelectedPath = sLocalPath;
            sGridPath = sLocalPath;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Shows the chosen folder beside its caption so the user can see where grid names
                // are resolved.
                dir_inputs_selected_lbl.Text = folderBrowserDialog.SelectedPath;
                sGridPath = folderBrowserDialog.SelectedPath;
            }
            // Directory.GetFiles lists only files directly inside the folder, so grids in
            // subfolders never reach the combo boxes.
            string[] directory = System.IO.Directory.GetFiles(sGridPath);   //Grid path
            //initialize the list of grid files on the Inputs Tab Window
            foreach (string gridLocalPath in directory)
            {
                var file = new System.IO.FileInfo(gridLocalPath);
                // The extension is uppercased before comparing, so .grd and .GRD both match; each
                // grid name is offered to all 21 grid combo boxes, ten training, one target and
                // ten simulation.
                if (file.Extension.ToUpper() == ".GRD")
                {  //Find all grids in the grid directory
                    tGrid1_cmbox.Items.Add(file.Name);
                    tGrid2_cmbox.Items.Add(file.Name);
                    tGrid3_cmbox.Items.Add(file.Name);
                    tGrid4_cmbox.Items.Add(file.Name);
                    tGrid5_cmbox.Items.Add(file.Name);
                    tGrid6_cmbox.Items.Add(file.Name);
                    tGrid7_cmbox.Items.Add(file.Name);
                    tGrid8_cmbox.Items.Add(file.Name);
                    tGrid9_cmbox.Items.Add(file.Name);
                    tGrid10_cmbox.Items.Add(file.Name);

                    targetGrid_cmbox.Items.Add(file.Name);

                    sGrid1_cmbox.Items.Add(file.Name);
                    sGrid2_cmbox.Items.Add(file.Name);
                    sGrid3_cmbox.Items.Add(file.Name);
                    sGrid4_cmbox.Items.Add(file.Name);
                    sGrid5_cmbox.Items.Add(file.Name);
                    sGrid6_cmbox.Items.Add(file.Name);
                    sGrid7_cmbox.Items.Add(file.Name);
                    sGrid8_cmbox.Items.Add(file.Name);
                    sGrid9_cmbox.Items.Add(file.Name);
                    sGrid10_cmbox.Items.Add(file.Name);
                }
            }
            //initialize the list of GDB files on the Output Tab Window
            directory = System.IO.Directory.GetFiles(sLocalPath);
            // Only GDB files in the working directory are offered as outputs, matching the folder
            // Execute builds the database path in.
            foreach (string gridLocalPath in directory)
            {
                var file = new System.IO.FileInfo(gridLocalPath);
                if (file.Extension.ToUpper() == ".GDB")
                {  //Find all GDBs in the local directory
                    // Only the file name is listed; Execute joins it back onto sLocalPath.
                    outDB_cmbox.Items.Add(file.Name);
                }
            }

            // Weights are offered as the strings "1" to "3" and start at "1"; Execute accepts
            // exactly these texts and nothing else.
            w1_cmbox.Items.Add("1");
            w1_cmbox.Items.Add("2");
            w1_cmbox.Items.Add("3");

            w1_cmbox.SelectedIndex = 0;

            w2_cmbox.Items.Add("1");
            w2_cmbox.Items.Add("2");
            w2_cmbox.Items.Add("3");

            w2_cmbox.SelectedIndex = 0;

            w3_cmbox.Items.Add("1");
            w3_cmbox.Items.Add("2");
            w3_cmbox.Items.Add("3");

            w3_cmbox.SelectedIndex = 0;

            w4_cmbox.Items.Add("1");
            w4_cmbox.Items.Add("2");
            w4_cmbox.Items.Add("3");

            w4_cmbox.SelectedIndex = 0;

            w5_cmbox.Items.Add("1");
            w5_cmbox.Items.Add("2");
            w5_cmbox.Items.Add("3");

            w5_cmbox.SelectedIndex = 0;

            w6_cmbox.Items.Add("1");
            w6_cmbox.Items.Add("2");
            w6_cmbox.Items.Add("3");

            w6_cmbox.SelectedIndex = 0;

            w7_cmbox.Items.Add("1");
            w7_cmbox.Items.Add("2");
            w7_cmbox.Items.Add("3");

            w7_cmbox.SelectedIndex = 0;

            w8_cmbox.Items.Add("1");
            w8_cmbox.Items.Add("2");
            w8_cmbox.Items.Add("3");

            w8_cmbox.SelectedIndex = 0;

            w9_cmbox.Items.Add("1");
            w9_cmbox.Items.Add("2");
            w9_cmbox.Items.Add("3");

            w9_cmbox.SelectedIndex = 0;

            w10_cmbox.Items.Add("1");
            w10_cmbox.Items.Add("2");
            w10_cmbox.Items.Add("3");

            w10_cmbox.SelectedIndex = 0;

            //initialize the method dropdown
            nnSelect_cmbox.Items.Add("Fast Classification (FC)");
            // These three labels must match the literals Execute compares NN_SELECT with; any
            // other text falls back to the FC network there.
            nnSelect_cmbox.Items.Add("Levenberg-Marquardt (LM)");
            nnSelect_cmbox.Items.Add("Combined FC & LM");
            // Index 0 makes the FC network the default until a stored choice overrides it below.
            nnSelect_cmbox.SelectedIndex = 0;


            //initialize the training grid smoothing combo box
            tSmooth_cmbox.Items.Add("1 x 1");
            // Training smoothing defaults to 3 x 3 (index 1), the same window Execute maps
            // "default" to.
            tSmooth_cmbox.Items.Add("3 x 3");
            tSmooth_cmbox.Items.Add("5 x 5");
            tSmooth_cmbox.SelectedIndex = 1;
            //initialize the target grid smoothing combo box
            tgtSmooth_cmbox.Items.Add("1 x 1");
            // Target smoothing offers no 5 x 5 window; index 0 selects 1 x 1, which Execute also
            // uses for "default".
            tgtSmooth_cmbox.Items.Add("3 x 3");
            tgtSmooth_cmbox.SelectedIndex = 0;
            //initialize the resulting grid smoothing combo box
            resSmooth_cmbox.Items.Add("1 x 1");
            // Result smoothing defaults to 3 x 3; only this window triggers the post-prediction
            // filter in Execute.
            resSmooth_cmbox.Items.Add("3 x 3");
            resSmooth_cmbox.SelectedIndex = 1;

            //initialize the Fast Classification NN Method params
            outFC_cmbox.Items.Add("Pure Linear");
            // The list order does not set the code passed to FCNN; Execute maps each label's text
            // to 0 to 3 itself.
            outFC_cmbox.Items.Add("Sigmoid");
            outFC_cmbox.Items.Add("Hyperbolic Tangent");
            outFC_cmbox.Items.Add("Elliot's Function");
            outFC_cmbox.SelectedIndex = 0;

            //initialize the Levenberg-Marquardt NN Method params
            inTF_cmbox.Items.Add("Pure Linear");
            inTF_cmbox.Items.Add("Sigmoid");
            inTF_cmbox.Items.Add("Hyperbolic Tangent");
            inTF_cmbox.Items.Add("Elliot's Function");
            inTF_cmbox.SelectedIndex = 0;

            // The LM output list has no Pure Linear; index 1 selects Hyperbolic Tangent, which
            // Execute also uses for "default".
            outTF_cmbox.Items.Add("Sigmoid");
            outTF_cmbox.Items.Add("Hyperbolic Tangent");
            outTF_cmbox.Items.Add("Elliot's Function");
            outTF_cmbox.SelectedIndex = 1;

            // Defaults written as text; Execute parses them and uses 500 and 0.001 on its own when
            // the stored text is empty or "default".
            maxEpoch_txtbox.Text = "500";
            sseGoal_txtbox.Text = "0.001";

            //Check the last session and set the default parameters to the recently input parameters.

            //GetString
            CSYS.GtString("DUONN", "NN_TRAIN_0", ref sTrain[0]);
            // Restores last-session grid names as free text, whether or not the file appears in
            // the lists; keys NN_TRAIN_0..9 map to training slots 1..10.
            tGrid1_cmbox.Text = sTrain[0];
            CSYS.GtString("DUONN", "NN_TRAIN_1", ref sTrain[1]);
            tGrid2_cmbox.Text = sTrain[1];
            CSYS.GtString("DUONN", "NN_TRAIN_2", ref sTrain[2]);
            tGrid3_cmbox.Text = sTrain[2];
            CSYS.GtString("DUONN", "NN_TRAIN_3", ref sTrain[3]);
            tGrid4_cmbox.Text = sTrain[3];
            CSYS.GtString("DUONN", "NN_TRAIN_4", ref sTrain[4]);
            tGrid5_cmbox.Text = sTrain[4];
            CSYS.GtString("DUONN", "NN_TRAIN_5", ref sTrain[5]);
            tGrid6_cmbox.Text = sTrain[5];
            CSYS.GtString("DUONN", "NN_TRAIN_6", ref sTrain[6]);
            tGrid7_cmbox.Text = sTrain[6];
            CSYS.GtString("DUONN", "NN_TRAIN_7", ref sTrain[7]);
            tGrid8_cmbox.Text = sTrain[7];
            CSYS.GtString("DUONN", "NN_TRAIN_8", ref sTrain[8]);
            tGrid9_cmbox.Text = sTrain[8];
            CSYS.GtString("DUONN", "NN_TRAIN_9", ref sTrain[9]);
            tGrid10_cmbox.Text = sTrain[9];

            // The target name is restored the same way, as text only.
            CSYS.GtString("DUONN", "NN_TARGET", ref sTarget);
            targetGrid_cmbox.Text = sTarget;

            CSYS.GtString("DUONN", "NN_SIM_0", ref sSim[0]);
            // Simulation slot N is restored from NN_SIM_(N-1), the same numbering used for
            // training slots.
            sGrid1_cmbox.Text = sSim[0];
            CSYS.GtString("DUONN", "NN_SIM_1", ref sSim[1]);
            sGrid2_cmbox.Text = sSim[1];
            CSYS.GtString("DUONN", "NN_SIM_2", ref sSim[2]);
            sGrid3_cmbox.Text = sSim[2];
            CSYS.GtString("DUONN", "NN_SIM_3", ref sSim[3]);
            sGrid4_cmbox.Text = sSim[3];
            CSYS.GtString("DUONN", "NN_SIM_4", ref sSim[4]);
            sGrid5_cmbox.Text = sSim[4];
            CSYS.GtString("DUONN", "NN_SIM_5", ref sSim[5]);
            sGrid6_cmbox.Text = sSim[5];
            CSYS.GtString("DUONN", "NN_SIM_6", ref sSim[6]);
            sGrid7_cmbox.Text = sSim[6];
            CSYS.GtString("DUONN", "NN_SIM_7", ref sSim[7]);
            sGrid8_cmbox.Text = sSim[7];
            CSYS.GtString("DUONN", "NN_SIM_8", ref sSim[8]);
            sGrid9_cmbox.Text = sSim[8];
            CSYS.GtString("DUONN", "NN_SIM_9", ref sSim[9]);
            sGrid10_cmbox.Text = sSim[9];

            // The output name is restored even when it is not among the listed GDB files.
            CSYS.GtString("DUONN", "NN_DB", ref sNewDB);
            outDB_cmbox.Text = sNewDB;

            // The algorithm and smoothing picks are applied only when the stored text is one of
            // the list items, so an unknown stored value leaves the defaults set above.
            CSYS.GtString("DUONN", "NN_SELECT", ref sNN);
            if (nnSelect_cmbox.Items.Contains(sNN))
            {
                nnSelect_cmbox.Text = sNN;
            }

            CSYS.GtString("DUONN", "NN_TUNE_0", ref sTune[0]);
            // Same guard for each smoothing box: a stored label outside its list is ignored.
            if (tSmooth_cmbox.Items.Contains(sTune[0])) tSmooth_cmbox.Text = sTune[0];

            CSYS.GtString("DUONN", "NN_TUNE_1", ref sTune[1]);
            if (tgtSmooth_cmbox.Items.Contains(sTune[1])) tgtSmooth_cmbox.Text = sTune[1];

            CSYS.GtString("DUONN", "NN_TUNE_2", ref sTune[2]);
            if (resSmooth_cmbox.Items.Contains(sTune[2])) resSmooth_cmbox.Text = sTune[2];

            // Weights and the FC and LM tuning controls are not read back here, so each Run starts
            // them at the defaults above. In a non-interactive run the form is never shown and Run
            // returns without calling Execute.
            if (CSYS.iInteractive() == 1)
            {
                try
                {
                    // Modal; Execute runs only from the OK handler while this call is open.
                    ShowDialog();
                }
                catch (Exception mse)
                {
                    // Exceptions raised during the dialog session are reported in a message box
                    // rather than passed on to the host.
                    MessageBox.Show("Failed to initialize nn_predtar(" + mse.Message + ")");
                }
            }
        }

        /// <summary>
        /// OK button click event handler
        /// </summary>
        private void Ok_btn_Click(object sender, EventArgs e)
        {
            // Every control's text is stored under a DUONN key before Execute runs, because
            // Execute reads its inputs back from these keys, not from the controls; a new control
            // needs both a SetString here and a GtString there.
            try
            {
                // Save recently input parameters

                CSYS.SetString("DUONN", "NN_TRAIN_0", tGrid1_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_1", tGrid2_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_2", tGrid3_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_3", tGrid4_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_4", tGrid5_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_5", tGrid6_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_6", tGrid7_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_7", tGrid8_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_8", tGrid9_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TRAIN_9", tGrid10_cmbox.Text);

                CSYS.SetString("DUONN", "NN_TARGET", targetGrid_cmbox.Text);

                CSYS.SetString("DUONN", "NN_SIM_0", sGrid1_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_1", sGrid2_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_2", sGrid3_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_3", sGrid4_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_4", sGrid5_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_5", sGrid6_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_6", sGrid7_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_7", sGrid8_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_8", sGrid9_cmbox.Text);
                CSYS.SetString("DUONN", "NN_SIM_9", sGrid10_cmbox.Text);

                CSYS.SetString("DUONN", "NN_DB", outDB_cmbox.Text);

                // Weight slot N goes to NN_WEIGHT_(N-1); these texts alone decide how often each
                // grid pair is repeated in training.
                CSYS.SetString("DUONN", "NN_WEIGHT_0", w1_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_1", w2_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_2", w3_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_3", w4_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_4", w5_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_5", w6_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_6", w7_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_7", w8_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_8", w9_cmbox.Text);
                CSYS.SetString("DUONN", "NN_WEIGHT_9", w10_cmbox.Text);

                CSYS.SetString("DUONN", "NN_SELECT", nnSelect_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNE_0", tSmooth_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNE_1", tgtSmooth_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNE_2", resSmooth_cmbox.Text);
                // Tuning keys: smoothing under NN_TUNE_0..2, the FC output function under
                // NN_TUNEFC_0, and LM input function, output function, epochs and error goal under
                // NN_TUNELM_0..3.
                CSYS.SetString("DUONN", "NN_TUNEFC_0", outFC_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNELM_0", inTF_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNELM_1", outTF_cmbox.Text);
                CSYS.SetString("DUONN", "NN_TUNELM_2", maxEpoch_txtbox.Text);
                CSYS.SetString("DUONN", "NN_TUNELM_3", sseGoal_txtbox.Text);

                // Execute catches and displays its own errors, so Close is reached after a failed
                // run as well as a successful one.
                Execute();

                base.Close();
            }
            catch (Exception b)
            {
                // Reached by failures outside Execute, such as a SetString call; the form stays
                // open after the message.
                MessageBox.Show(b.Message);
                CSYS.iClearErrAP();
            }
        }

        /// <summary>
        /// Main GX Execution module
        /// </summary>
        private void Execute()
        {
            // X_ARRAY becomes nTarg rows by iImportant columns: one row per kept target cell, one
            // column per weighted training grid.
            double[,] X_ARRAY = new double[1, 1];    //Matrix of input training data
            // XX_ARRAY becomes nRange rows, one per simulation cell, by iImportantSim columns in
            // the same column order as X_ARRAY.
            double[,] XX_ARRAY = new double[1, 1];   //Matrix of simulation data
            // T_SCALAR[m] is the target value, smoothed or not, at the m-th kept cell; TMP_SCALAR
            // receives one prediction per simulation cell.
            double[] T_SCALAR = new double[1];  //Vector of target areas
            double[] TMP_SCALAR = new double[1]; //Vector of predicted results
            string takeOut = ""; //temp string
            string folderAndName = ""; //temp string for folder search
            int i, j, k, m;            //Loop indices
            double a, b, c = 0.0;     //Variables for data input from grids
            // XT_range keeps the x,y of each kept target cell so every training grid is sampled at
            // the same positions; Pt_range holds value, x and y in columns 0, 1 and 2.
            double[,] XT_range = new double[1, 1];  //Coordinates of target points
            double[,] Pt_range = new double[1, 1];  //Values and coordinates of target grid points
            int p, q;               //Mask counter, #values in smoothing window
            int nTarg = 0, nRange = 0;   //#target points, #simulation points
            int MY_TOTAL = 0;   //progress counter
            int n = 0;      //progress total
            int nPixR;      //#values per column read from the simulation grids
            string sInFile;
            // Counts of names placed in the weighted training and simulation lists; the checks
            // before Step 1 require them to be equal and non-zero.
            int iImportant = 0, iImportantSim = 0;
            int nGrids;     //#columns read from the simulation grids
            // iSmoothT holds 0/1/2 window codes for training, target and result; iSmoothN the FC
            // function code; iSmoothL the LM function codes plus epochs and error goal as doubles.
            int[] iSmoothT = new int[NUM_CONTROLS_GEN];
            int[] iSmoothN = new int[NUM_CONTROLS_FC];
            double[] iSmoothL = new double[NUM_CONTROLS_LM];   //dblSmooth
            // Weight per slot during validation; reused in Step 5 to hold channel symbols once the
            // weights are no longer needed.
            int[] intArray = new int[MAX_GRIDS];
            int iMethod;
            // Symbol returned for the "D" entry that receives all three channel vectors.
            int i_lmINCODE = 0;

            //Target grid properties
            int grid_type = 0;
            // Filled by CIMU.GridStat for the target grid; every training grid must match its nx,
            // ny, dx, dy, ipj, x0 and y0.
            int grid_nx = 0;
            int grid_ny = 0;
            double grid_dx = 0.0;
            double grid_dy = 0.0;
            int grid_ipj = 0;
            double grid_x0 = 0.0;
            double grid_y0 = 0.0;
            double grid_rotate = 0.0;
            double grid_min = 0.0;
            double grid_max = 0.0;

            //Simulation grid properties
            int sim_type = 0;
            // Taken from the first simulation grid; every further simulation grid is checked
            // against these values, not against the target grid.
            int sim_nx = 0;
            int sim_ny = 0;
            double sim_dx = 0.0;
            double sim_dy = 0.0;
            int sim_ipj = 0;
            double sim_x0 = 0.0;
            double sim_y0 = 0.0;
            double sim_rotate = 0.0;
            double sim_min = 0.0;
            double sim_max = 0.0;

            //Properties of the grid being compared
            int trn_type = 0;
            // Scratch values reused for each training and simulation grid after the first.
            int trn_nx = 0;
            int trn_ny = 0;
            double trn_dx = 0.0;
            double trn_dy = 0.0;
            int trn_ipj = 0;
            double trn_x0 = 0.0;
            double trn_y0 = 0.0;
            double trn_rotate = 0.0;
            double trn_min = 0.0;
            double trn_max = 0.0;


            try
            {

                //-----------------------------------
                //
                // Preparation
                //
                //-----------------------------------
                // 1. Input Grids
                CSYS.GtString("DUONN", "NN_TRAIN_0", ref takeOut);
                // Empty slots stay empty so the duplication step can skip them; named slots become
                // paths under sGridPath.
                sTrain[0] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_1", ref takeOut);
                sTrain[1] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_2", ref takeOut);
                sTrain[2] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_3", ref takeOut);
                sTrain[3] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_4", ref takeOut);
                sTrain[4] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_5", ref takeOut);
                sTrain[5] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_6", ref takeOut);
                sTrain[6] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_7", ref takeOut);
                sTrain[7] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_8", ref takeOut);
                sTrain[8] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_TRAIN_9", ref takeOut);
                sTrain[9] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                //2. TARGET Grid
                CSYS.GtString("DUONN", "NN_TARGET", ref takeOut);
                // Joined without an empty check, so the target grid is required for any run.
                sTarget = (sGridPath + "\\" + takeOut);
                //3. SIMULATION Grids
                CSYS.GtString("DUONN", "NN_SIM_0", ref takeOut);
                sSim[0] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_1", ref takeOut);
                sSim[1] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_2", ref takeOut);
                sSim[2] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_3", ref takeOut);
                sSim[3] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_4", ref takeOut);
                sSim[4] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_5", ref takeOut);
                sSim[5] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_6", ref takeOut);
                sSim[6] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_7", ref takeOut);
                sSim[7] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_8", ref takeOut);
                sSim[8] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                CSYS.GtString("DUONN", "NN_SIM_9", ref takeOut);
                sSim[9] = (takeOut.Length == 0) ? takeOut : (sGridPath + "\\" + takeOut);
                // 4. NEW Database
                CSYS.GtString("DUONN", "NN_DB", ref folderAndName);
                // sLocalPath and the stored name are joined directly; the save handler stores the
                // text that follows this same prefix, so the pair rebuilds the chosen path.
                sNewDB = sLocalPath + folderAndName;

                //5. Weights
                CSYS.GtString("DUONN", "NN_WEIGHT_0", ref sWeight[0]);
                CSYS.GtString("DUONN", "NN_WEIGHT_1", ref sWeight[1]);
                CSYS.GtString("DUONN", "NN_WEIGHT_2", ref sWeight[2]);
                CSYS.GtString("DUONN", "NN_WEIGHT_3", ref sWeight[3]);
                CSYS.GtString("DUONN", "NN_WEIGHT_4", ref sWeight[4]);
                CSYS.GtString("DUONN", "NN_WEIGHT_5", ref sWeight[5]);
                CSYS.GtString("DUONN", "NN_WEIGHT_6", ref sWeight[6]);
                CSYS.GtString("DUONN", "NN_WEIGHT_7", ref sWeight[7]);
                CSYS.GtString("DUONN", "NN_WEIGHT_8", ref sWeight[8]);
                CSYS.GtString("DUONN", "NN_WEIGHT_9", ref sWeight[9]);

                // 6. NN method
                CSYS.GtString("DUONN", "NN_SELECT", ref sNN);
                // 7. Smoothing
                CSYS.GtString("DUONN", "NN_TUNE_0", ref sTune[0]);
                CSYS.GtString("DUONN", "NN_TUNE_1", ref sTune[1]);
                CSYS.GtString("DUONN", "NN_TUNE_2", ref sTune[2]);
                CSYS.GtString("DUONN", "NN_TUNEFC_0", ref sTuneFC[0]);

                CSYS.GtString("DUONN", "NN_TUNELM_0", ref sTuneLM[0]);
                CSYS.GtString("DUONN", "NN_TUNELM_1", ref sTuneLM[1]);
                CSYS.GtString("DUONN", "NN_TUNELM_2", ref sTuneLM[2]);
                CSYS.GtString("DUONN", "NN_TUNELM_3", ref sTuneLM[3]);




                //####################################################################
                //
                //
                // (a) Entries to control Code 
                //
                //
                //####################################################################

                // 1. Weights for Dup
                for (i = 0; i < MAX_GRIDS; i++)
                {
                    // Each weight must be exactly "1", "2" or "3"; for example a stored "2" puts
                    // that slot's training and simulation grids into the weighted lists twice.
                    if (sWeight[i] == "1")
                    {
                        intArray[i] = 1;
                    }
                    else if (sWeight[i] == "2")
                    {
                        intArray[i] = 2;
                    }
                    else if (sWeight[i] == "3")
                    {
                        intArray[i] = 3;
                    }
                    else
                    {
                        // The message numbers slots from 1, matching the form's labels rather than
                        // the array index.
                        takeOut = "ERROR:\tWeight #" + (i + 1).ToString() + " is invalid.  Must be set to 1, 2, or 3.";
                        CSYS.Abort(takeOut);
                    }
                }
                // 2. NN method
                if (sNN == "Levenberg-Marquardt (LM)")
                {
                    // Only the exact LM and combined labels select methods 1 and 2; any other
                    // NN_SELECT text, including an empty one, gives 0, the FC network.
                    iMethod = 1;
                }
                else if (sNN == "Combined FC & LM")
                {
                    iMethod = 2;
                }
                else
                {
                    iMethod = 0;
                }
                // 3. Smoothing
                if (sTune[0] == "1 x 1")
                {
                    // Training window codes: 0 = 1 x 1, 1 = 3 x 3 (also "default"), 2 = 5 x 5;
                    // ToLower makes the "default" test case-insensitive.
                    iSmoothT[0] = 0;
                }
                else if ((sTune[0] == "3 x 3") || (sTune[0].ToLower() == "default"))
                {
                    iSmoothT[0] = 1;
                }
                else if (sTune[0] == "5 x 5")
                {
                    iSmoothT[0] = 2;
                }
                else
                {
                    // An unlisted training smoothing text is rejected here rather than falling
                    // back to a default.
                    CSYS.Abort("Please select training smoothing dimensions.");
                }

                // Target smoothing treats "default" as 1 x 1 and has no 5 x 5 code.
                if ((sTune[1] == "1 x 1") || (sTune[1].ToLower() == "default"))
                {
                    iSmoothT[1] = 0;
                }
                else if (sTune[1] == "3 x 3")
                {
                    iSmoothT[1] = 1;
                }
                else
                {
                    CSYS.Abort("Please select target smoothing dimensions.");
                }

                // Result smoothing: "default" means 3 x 3, code 1, and only code 1 triggers the
                // filter after prediction.
                if (sTune[2] == "1 x 1")
                {
                    iSmoothT[2] = 0;
                }
                else if ((sTune[2] == "3 x 3") || (sTune[2].ToLower() == "default"))
                {
                    iSmoothT[2] = 1;
                }
                else
                {
                    CSYS.Abort("Please select result smoothing dimensions.");
                }


                // 4. FC NN Method Selection
                if (sTuneFC[0] == "Pure Linear")
                {
                    // FC output function codes: 0 Pure Linear, 1 Sigmoid, 2 Hyperbolic Tangent, 3
                    // Elliot's Function; unknown text falls back to 0 without an error.
                    iSmoothN[0] = 0;
                }
                else if (sTuneFC[0] == "Sigmoid")
                {
                    iSmoothN[0] = 1;
                }
                else if (sTuneFC[0] == "Hyperbolic Tangent")
                {
                    iSmoothN[0] = 2;
                }
                else if (sTuneFC[0] == "Elliot's Function")
                {
                    iSmoothN[0] = 3;
                }
                else
                {
                    iSmoothN[0] = 0;
                }
                // 5. LM NN Method Selection
                if ((sTuneLM[0] == "Pure Linear") || (sTuneLM[0].ToLower() == "default"))
                {
                    // LM input function codes use the same 0 to 3 scheme; an unknown value is
                    // rejected only when LM takes part in the method (1 or 2).
                    iSmoothL[0] = 0;
                }
                else if (sTuneLM[0] == "Sigmoid")
                {
                    iSmoothL[0] = 1;
                }
                else if (sTuneLM[0] == "Hyperbolic Tangent")
                {
                    iSmoothL[0] = 2;
                }
                else if (sTuneLM[0] == "Elliot's Function")
                {
                    iSmoothL[0] = 3;
                }
                else if ((iMethod == 1) || (iMethod == 2))
                {
                    CSYS.Abort("Please select a LM Input Transfer Function.");
                }


                if (sTuneLM[1] == "Sigmoid")
                {
                    // LM output codes start at 1 because Pure Linear isn't offered; "default" maps
                    // to 2, Hyperbolic Tangent.
                    iSmoothL[1] = 1;
                }
                else if ((sTuneLM[1] == "Hyperbolic Tangent") || (sTuneLM[1].ToLower() == "default"))
                {
                    iSmoothL[1] = 2;
                }
                else if (sTuneLM[1] == "Elliot's Function")
                {
                    iSmoothL[1] = 3;
                }
                else if ((iMethod == 1) || (iMethod == 2))
                {
                    CSYS.Abort("Please select a LM Output Transfer Function.  Suggested function is Hyperbolic Tangent.");
                }
                // Epochs: empty or "default" gives 500; otherwise the text is parsed as a double
                // and truncated, so "12.7" becomes 12, and any value below 1 is rejected.
                // Non-numeric text throws from double.Parse and ends in the general catch.
                if (sTuneLM[2].ToLower() == "default" || sTuneLM[2].Length < 1)
                {
                    iSmoothL[2] = 500;
                }
                else
                {
                    iSmoothL[2] = (int)double.Parse(sTuneLM[2]);
                    if (iSmoothL[2] < 1) CSYS.Abort("The maximum number of training epochs (cycles), must be a positive number.");
                }

                // Error goal: empty or "default" gives 0.001; a typed value is made positive, so
                // "-0.01" becomes 0.01. Non-numeric text throws from double.Parse.
                if (sTuneLM[3].ToLower() == "default" || sTuneLM[3].Length < 1)
                {
                    iSmoothL[3] = 0.001;
                }
                else
                {
                    iSmoothL[3] = System.Math.Abs(double.Parse(sTuneLM[3]));
                }

                //
                // (b) Things to mask
                //

                //Duplicate the grids according to their weights
                string[] tempTrainGrids = new string[MAX_GRIDS];
                // Keeps references to the ten-slot name arrays before sTrain and sSim are replaced
                // below.
                tempTrainGrids = sTrain;
                string[] tempSimGrids = new string[MAX_GRIDS];
                tempSimGrids = sSim;

                // 30 entries = 10 slots times the largest weight of 3.
                sTrain = new string[30];
                sSim = new string[30];

                // Copies each non-empty name weight times, keeping pairs in slot order. Example:
                // weights 2 and 1 with both slots filled give sTrain = [t1, t1, t2], sSim = [s1,
                // s1, s2], iImportant = iImportantSim = 3 and n = 6. A slot filled on one side
                // only adds to one count.
                for (i = 0; i < MAX_GRIDS; i++)
                {
                    for (j = 0; j < intArray[i]; j++)
                    {
                        if (tempTrainGrids[i].Length != 0)
                        {
                            sTrain[iImportant] = tempTrainGrids[i];
                            iImportant++;
                            n++;
                        }

                        if (tempSimGrids[i].Length != 0)
                        {
                            sSim[iImportantSim] = tempSimGrids[i];
                            iImportantSim++;
                            n++;
                        }
                    }
                }

                // One extra progress step for the target grid, so n = 7 in the example above.
                n++;

                //
                // (c) Things to Set
                //

                if (folderAndName.Length < 1)
                {
                    // With no output name entered, a default is chosen by method, FCNN_out,
                    // LMNN_out or DUONN_out, replacing the path built earlier.
                    if (iMethod == 0)
                    {
                        sNewDB = "FCNN_out";
                    }
                    else if (iMethod == 1)
                    {
                        sNewDB = "LMNN_out";
                    }
                    else
                    {
                        sNewDB = "DUONN_out";
                    }
                }

                // Both lists must be non-empty and equally long, because training column j is
                // paired with simulation column j throughout Step 3.
                if (iImportant == 0)
                {
                    CSYS.Abort("ERROR:\tNo training grids were provided.");
                }
                if (iImportantSim == 0)
                {
                    CSYS.Abort("ERROR:\tNo simulation grids were provided.");
                }
                if (iImportant != iImportantSim)
                {
                    CSYS.Abort("ERROR:\tThe number of training grids must match the number of simulation grids.");
                }
                //----------------------------------------------------------------------
                //
                //
                // Step 1: Creating a Database, its layers and opening it
                //
                //
                //----------------------------------------------------------------------

                CDB.Create(sNewDB,
                    200,
                    50,
                    270,
                    MAX_GRIDS,
                    100,
                    "SUPER",
                    "");

                // Opened right after creation; the handle stays open until the clean-up step at
                // the end.
                hDB = CDB.Open(sNewDB, "SUPER", "");

                //######################################################################
                //
                //
                // Step 2: TARGET Grid 
                //
                //
                //####################################################################
                CSYS.Progress(1);
                // Progress is counted in grids: MY_TOTAL goes up once per grid opened, against the
                // total n.
                CSYS.ProgName("Importing Grids", 0);
                CSYS.ProgUpdateL(MY_TOTAL, n);

                // 2.1 Reading TARGET Grid -> Pt_range()

                CIMU.GridStat(sTarget,
                    ref grid_type,
                    ref grid_nx,
                    ref grid_ny,
                    ref grid_dx,
                    ref grid_dy,
                    ref grid_ipj,
                    ref grid_x0,
                    ref grid_y0,
                    ref grid_rotate,
                    ref grid_min,
                    ref grid_max);

                hIMG = CIMG.CreateFile(4, sTarget, 0);

                MY_TOTAL++;

                // Sized for every cell, but only the first nTarg rows get filled; those rows are
                // copied out after the scan.
                Pt_range = new double[grid_nx * grid_ny, 3];
                Pt_range.Initialize();

                // c and b are the x and y of the current cell, starting at the grid origin; i and
                // j count position within the current column or row.
                c = grid_x0;
                b = grid_y0;
                i = 0;   //Grid row index
                j = 0;  //Grid column index
                nTarg = 0;
                p = 0;

                for (m = 0; m < (grid_nx * grid_ny); m++)
                {
                    // Raw target value at the current cell, read by coordinate.
                    a = hIMG.rGetZ(c, b);
                    p++;

                    // A cell is kept when its value is above zero; p counts cells read since the
                    // last kept one and is reset when a cell is kept.
                    if (a > 0 || p == zero_int)  //Mask out?
                    {
                        Pt_range[nTarg, 1] = c;
                        Pt_range[nTarg, 2] = b;
                        q = 1;
                        // With 3 x 3 target smoothing, each of the eight one-step neighbours is
                        // added if it can be read; a read that raises CERROR is skipped and not
                        // counted, so q counts only the values actually summed, reaching 9 when
                        // every read succeeds.
                        if (iSmoothT[1] == 1)
                        {
                            try
                            {
                                a = hIMG.rGetZ(c, b + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c, b - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c + grid_dx, b) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c + grid_dx, b + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c + grid_dx, b - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c - grid_dx, b) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c - grid_dx, b + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(c - grid_dx, b - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                        }
                        // Mean of the values summed; with 1 x 1 smoothing q is 1 and the raw value
                        // is kept.
                        Pt_range[nTarg, 0] = a / q;
                        nTarg++;
                        p = 0;
                    }

                    // Walk order follows grid_ipj: -1 steps along y and wraps to the next column
                    // after grid_ny cells, any other value steps along x and wraps after grid_nx.
                    // Example nx = 3, ny = 2, ipj = 0: (x0,y0), (x0+dx,y0), (x0+2dx,y0),
                    // (x0,y0+dy), and so on, six cells in all.
                    if (grid_ipj == -1)
                    {
                        b = b + grid_dy;
                        i++;
                        if (i == grid_ny)
                        {
                            i = 0;
                            b = grid_y0;
                            c = c + grid_dx;
                        }
                    }
                    else
                    {
                        c = c + grid_dx;
                        j++;
                        if (j == grid_nx)
                        {
                            j = 0;
                            c = grid_x0;
                            b = b + grid_dy;
                        }
                    }
                }

                CSYS.ProgUpdateL(MY_TOTAL, n * 2);

                //Initialize training matrix and target vector

                X_ARRAY = new double[nTarg, iImportant];
                // Training rows follow the kept target cells one to one, so row i of X_ARRAY
                // describes the cell whose target value is T_SCALAR[i].
                T_SCALAR = new double[nTarg];
                XT_range = new double[nTarg, 2];
                X_ARRAY.Initialize();
                T_SCALAR.Initialize();
                XT_range.Initialize();

                // Splits Pt_range into the value vector and the coordinate table used to sample
                // every training grid.
                for (m = 0; m < nTarg; m++)
                {
                    T_SCALAR[m] = Pt_range[m, 0];
                    XT_range[m, 0] = Pt_range[m, 1];
                    XT_range[m, 1] = Pt_range[m, 2];

                }
                //######################################################################
                //
                //
                // Step 3: SIMULATION Grids 
                //
                //
                //####################################################################


                CSYS.ProgUpdateL(MY_TOTAL, n);

                // The first simulation grid fixes the layout of XX_ARRAY and the reference
                // properties for the other simulation grids.
                CIMU.GridStat(sSim[0],
                    ref sim_type,
                    ref sim_nx,
                    ref sim_ny,
                    ref sim_dx,
                    ref sim_dy,
                    ref sim_ipj,
                    ref sim_x0,
                    ref sim_y0,
                    ref sim_rotate,
                    ref sim_min,
                    ref sim_max);

                hIMG = CIMG.CreateFile(4, sSim[0], 0);

                MY_TOTAL++;

                // 3.1 Initializing matrix -> XX_ARRAY()
                nRange = sim_nx * sim_ny;

                // One row per simulation cell (nRange = sim_nx * sim_ny), one column per weighted
                // simulation grid.
                XX_ARRAY = new double[nRange, iImportantSim];  //Each simulation grid
                TMP_SCALAR = new double[nRange];
                XX_ARRAY.Initialize();
                TMP_SCALAR.Initialize();

                // Coordinate vectors with one entry per simulation cell, later written as the X
                // and Y channels.
                hVVX = CVV.Create(1, nRange);
                hVVY = CVV.Create(1, nRange);

                j = 0;
                i = 0;
                // Column index j cycles through 0..sim_nx-1 and row index i through 0..sim_ny-1,
                // both advancing every step; each coordinate is the origin plus index times cell
                // size.
                for (m = 0; m < nRange; m++)
                {
                    hVVX.SetReal(m, sim_x0 + sim_dx * j);
                    hVVY.SetReal(m, sim_y0 + sim_dy * i);
                    j++;
                    i++;
                    if (j == sim_nx)
                    {
                        j = 0;
                    }
                    if (i == sim_ny)
                    {
                        i = 0;
                    }
                }

                // The read direction is taken from the simulation grid's sim_ipj.
                // nGrids is the number of reads (columns or rows), nPixR is the number of values
                // per read, and nGrids × nPixR equals nRange.
                if (sim_ipj == -1)
                {
                    nGrids = sim_nx;
                    nPixR = sim_ny;
                    // In this read order x changes once per read. Over nRange steps each j value
                    // occurs sim_ny times, so sorting hVVX ascending gives runs of sim_ny equal
                    // values; example nx = 3, ny = 2: 0,1,2,0,1,2 steps of dx become 0,0,1,1,2,2.
                    hVVX.Sort(0);
                }
                else
                {
                    nGrids = sim_ny;
                    nPixR = sim_nx;
                    // Mirror case: y changes once per read, sorting hVVY gives runs of sim_nx
                    // equal y values, and hVVX keeps cycling across each row.
                    hVVY.Sort(0);
                }

                // Buffer for one read; nPixR of its values are used per read.
                hVVZ = CVV.Create(1, nGrids);
                i = 0;
                for (m = 0; m < nGrids; m++)
                {
                    // Each read m fills hVVZ; i runs on across reads, so row order in XX_ARRAY is
                    // read order. Example nx = 4, ny = 3, ipj = 0: three reads of four values fill
                    // rows 0 to 11.
                    hIMG.ReadV(m, 0, 0, hVVZ);
                    for (j = 0; j < nPixR; j++)
                    {
                        XX_ARRAY[i, 0] = hVVZ.rGetReal(j);
                        i++;
                    }
                }
                CSYS.ProgUpdateL(MY_TOTAL, n);


                // 3.2 Reading the first training grid

                CIMU.GridStat(sTrain[0],
                    ref trn_type,
                    ref trn_nx,
                    ref trn_ny,
                    ref trn_dx,
                    ref trn_dy,
                    ref trn_ipj,
                    ref trn_x0,
                    ref trn_y0,
                    ref trn_rotate,
                    ref trn_min,
                    ref trn_max);

                hIMG = CIMG.CreateFile(4, sTrain[0], 0);

                MY_TOTAL++;

                // The first training grid must match the target grid's size, spacing, layout and
                // origin; type, rotation and value range are not compared.
                if (trn_nx != grid_nx
                || trn_ny != grid_ny
                || (trn_dx != grid_dx)
                || (trn_dy != grid_dy)
                || (trn_ipj != grid_ipj)
                || (trn_x0 != grid_x0)
                || (trn_y0 != grid_y0))
                {
                    takeOut = "ERROR:\tAll training grids must be the same size and have the same properties.\n\tThe training grid where the problem occured is:\n\t";
                    takeOut += sTrain[0];
                    CSYS.Abort(takeOut);
                }
                else
                {
                    for (i = 0; i < nTarg; i++)
                    {
                        // Training values are read at the kept target positions, not over the
                        // whole grid, using the target grid's dx and dy, which the check above has
                        // made equal to this grid's.
                        a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1]);
                        q = 1;
                        // 5 x 5 smoothing adds the 24 cells within two steps. Reads come in groups
                        // inside one try: if a read raises CERROR, the rest of that group is
                        // skipped, and q counts only what was added, reaching 25 when every read
                        // succeeds.
                        if (iSmoothT[0] == 2) //2 : 5 x 5 filter
                        {
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1]) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1]) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] + grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] - grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1]) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1]) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] + grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] - grid_dy) + a;
                                q++;
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                // These four cells use a bare catch, so any exception from the
                                // read is skipped, not only CERROR.
                                q++;
                            }
                            catch { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                q++;
                            }
                            catch { }
                        }
                        // 3 x 3 uses the eight one-step neighbours, each in its own try, giving q
                        // = 9 when all succeed; code 0 skips both blocks and keeps the single
                        // value.
                        if (iSmoothT[0] == 1) //1 : 3 x 3 filter
                        {
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1]) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1]) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                            try
                            {
                                a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy) + a;
                                q++;
                            }
                            catch (CERROR) { }
                        }
                        // The first weighted training grid fills column 0; the loop below fills
                        // columns 1 onward.
                        X_ARRAY[i, 0] = a / q;
                    }
                }

                CSYS.ProgUpdateL(MY_TOTAL, n);

                // Handles training grid j and simulation grid j together, which relies on the
                // equal counts checked before Step 1.
                for (j = 1; j < iImportant; j++)
                {
                    // 3.3 Reading each further training grid

                    CIMU.GridStat(sTrain[j],
                        ref trn_type,
                        ref trn_nx,
                        ref trn_ny,
                        ref trn_dx,
                        ref trn_dy,
                        ref trn_ipj,
                        ref trn_x0,
                        ref trn_y0,
                        ref trn_rotate,
                        ref trn_min,
                        ref trn_max);

                    hIMG = CIMG.CreateFile(4, sTrain[j], 0);

                    MY_TOTAL++;

                    // Every later training grid is compared with the target grid, on the same
                    // properties as the first.
                    if (trn_nx != grid_nx
                    || trn_ny != grid_ny
                    || (trn_dx != grid_dx)
                    || (trn_dy != grid_dy)
                    || (trn_ipj != grid_ipj)
                    || (trn_x0 != grid_x0)
                    || (trn_y0 != grid_y0))
                    {
                        takeOut = "ERROR:\tAll training grids must be the same size and have the same properties.\n\tThe training grid where the problem occured is:\n\t";
                        takeOut += sTrain[j];
                        CSYS.Abort(takeOut);
                    }
                    else
                    {
                        for (i = 0; i < nTarg; i++)
                        {
                            a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1]);
                            q = 1;
                            // Same smoothing windows as for the first training grid; a change to
                            // one copy needs the same change in the other.
                            if (iSmoothT[0] == 2) //2 : 5 x 5 filter
                            {
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1]) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1]) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx * (float)2.0, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1]) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1]) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx * (float)2.0, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy * (float)2.0) + a;
                                    q++;
                                }
                                catch { }
                            }
                            if (iSmoothT[0] == 1) //1 : 3 x 3 filter
                            {
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0], XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1]) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] + grid_dx, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1]) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] + grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                                try
                                {
                                    a = hIMG.rGetZ(XT_range[i, 0] - grid_dx, XT_range[i, 1] - grid_dy) + a;
                                    q++;
                                }
                                catch (CERROR) { }
                            }
                            // Column j lines up with column j of XX_ARRAY, the simulation grid
                            // from the same weighted slot.
                            X_ARRAY[i, j] = a / q;
                        }
                    }
                    CSYS.ProgUpdateL(MY_TOTAL, n);

                    // 3.4 Reading each further simulation grid

                    CIMU.GridStat(sSim[j],
                        ref trn_type,
                        ref trn_nx,
                        ref trn_ny,
                        ref trn_dx,
                        ref trn_dy,
                        ref trn_ipj,
                        ref trn_x0,
                        ref trn_y0,
                        ref trn_rotate,
                        ref trn_min,
                        ref trn_max);

                    hIMG = CIMG.CreateFile(4, sSim[j], 0);
                    MY_TOTAL++;
                    // Later simulation grids are compared with the first simulation grid, since
                    // their cells must land on the same rows of XX_ARRAY.
                    if (trn_nx != sim_nx
                    || trn_ny != sim_ny
                    || (trn_dx != sim_dx)
                    || (trn_dy != sim_dy)
                    || (trn_ipj != sim_ipj)
                    || (trn_x0 != sim_x0)
                    || (trn_y0 != sim_y0))
                    {
                        takeOut = "ERROR:\tAll simulation grids must be the same size and have the same properties.\n\tThe simulation grid where the problem occured is:\n\t";
                        takeOut += sSim[j];
                        CSYS.Abort(takeOut);
                    }
                    else
                    {
                        // Reuses nGrids, nPixR and the hVVZ buffer set up for the first simulation
                        // grid; simulation values are never smoothed.
                        i = 0;
                        for (m = 0; m < nGrids; m++)
                        {
                            hIMG.ReadV(m, 0, 0, hVVZ);
                            for (k = 0; k < nPixR; k++)
                            {
                                XX_ARRAY[i, j] = hVVZ.rGetReal(k);
                                i++;
                            }
                        }
                    }
                    CSYS.ProgUpdateL(MY_TOTAL, n);
                }

                //######################################################################
                //
                //
                // Step 4: FC or LM fit and significance, DuoNN
                //
                //
                //####################################################################

                if (iMethod == 0)
                {
                    // FC path: train on X_ARRAY against T_SCALAR with the chosen output function,
                    // then predict one value per simulation row.
                    FCNN FCNN_class = new FCNN(X_ARRAY, T_SCALAR, iSmoothN);
                    FCNN_class.Train();
                    TMP_SCALAR = FCNN_class.Simulate(XX_ARRAY);
                }
                else if (iMethod == 1)
                {
                    // LM path: same data, with iSmoothL's transfer functions, epoch limit and
                    // error goal.
                    LMNN LMNN_class = new LMNN(X_ARRAY, T_SCALAR, iSmoothL);
                    LMNN_class.Train();
                    TMP_SCALAR = LMNN_class.Simulate(XX_ARRAY);
                }
                else if (iMethod == 2)
                {
                    // Combined: both networks train on the same data and their predictions are
                    // averaged cell by cell, so 0.6 and 0.8 give 0.7.
                    double[] XX_ARRAY2 = new double[XX_ARRAY.GetLength(0)];
                    FCNN FCNN_class = new FCNN(X_ARRAY, T_SCALAR, iSmoothN);
                    LMNN LMNN_class = new LMNN(X_ARRAY, T_SCALAR, iSmoothL);
                    FCNN_class.Train();
                    LMNN_class.Train();
                    TMP_SCALAR = FCNN_class.Simulate(XX_ARRAY);
                    XX_ARRAY2 = LMNN_class.Simulate(XX_ARRAY);
                    for (i = 0; i < (TMP_SCALAR.GetLength(0)); i++)
                    {
                        TMP_SCALAR[i] = (TMP_SCALAR[i] + XX_ARRAY2[i]) / 2;
                    }
                }
                else
                {
                    CSYS.Abort("ERROR:\tInternal data corruptions has occured.  Please restart application.");
                }


                //SMOOTHING RESULTS AT THE END
                if (iSmoothT[2] == 1)  //3 x 3 filter
                {
                    // Result smoothing works on array indexes, using nPixR, the values per read,
                    // as the stride between neighbouring lines.
                    CSYS.ProgName("Smoothing Results", 1);
                    CSYS.ProgUpdateL(0, nRange);

                    // Neighbours are taken from this unchanged copy so already-smoothed values
                    // never feed later cells.
                    double[] TMPresults = new double[nRange];
                    TMPresults = (double[])TMP_SCALAR.Clone();
                    // Each of the eight offsets (±1, ±nPixR, ±nPixR±1) is added when its index is
                    // inside the array; out-of-range indexes throw and are skipped without
                    // counting. Example nRange = 12, nPixR = 4, i = 0: i+1, i+3, i+4 and i+5
                    // exist, so q = 5.
                    for (i = 0; i < nRange; i++)
                    {
                        a = TMPresults[i];
                        q = 1;
                        try
                        {
                            a = TMPresults[i + 1] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i - 1] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i + nPixR] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i + nPixR + 1] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i + nPixR - 1] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i - nPixR] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i - nPixR + 1] + a;
                            q++;
                        }
                        catch (Exception) { }
                        try
                        {
                            a = TMPresults[i - nPixR - 1] + a;
                            q++;
                        }
                        catch (Exception) { }

                        // Written in place; the copy above keeps the unsmoothed values for the
                        // remaining cells.
                        TMP_SCALAR[i] = a / q;
                        CSYS.ProgUpdateL(i, nRange);
                    }
                }


                //######################################################################
                //
                //
                // Step 5: Writing the results to the database
                //
                //
                //####################################################################

                CSYS.ProgName("Writing simulation data to database", 1);

                // Creating channels to DB
                intArray[0] = hDB.CreateSymb("X", 2, 1, 5);
                // intArray now holds channel symbols: index 0 for X, 1 for Y and 2 for the
                // prediction channel NNsimCH.
                intArray[1] = hDB.CreateSymb("Y", 2, 1, 5);
                intArray[2] = hDB.CreateSymb("NNsimCH", 2, 1, 5);

                // Progress here runs against nRange + 8000: fixed milestones at 2000 and 4000, one
                // step per cell from 4000, then nRange + 6000. Example nRange = 1000: 2000, 4000
                // to 4999, then 7000 out of 9000.
                CSYS.ProgUpdateL(2000, nRange + 8000);
                hDB.LockSymb(intArray[0], 1, 0);
                hDB.LockSymb(intArray[1], 1, 0);
                hDB.LockSymb(intArray[2], 1, 0);

                // A further symbol that receives all three channel vectors below.
                i_lmINCODE = hDB.CreateSymb("D", 1, 1, 100);
                hDB.LockSymb(i_lmINCODE, 1, 0);

                CSYS.ProgUpdateL(4000, nRange + 8000);

                // Fresh vector of nRange entries for the output values; the earlier read buffer is
                // no longer needed.
                hVVZ = CVV.Create(1, nRange);

                for (m = 0; m < nRange; m++)
                {
                    // Predictions are clamped to the range 0 to 1 before writing: 1.3 becomes 1
                    // and -0.2 becomes 0.
                    if (TMP_SCALAR[m] > 1)
                    {
                        TMP_SCALAR[m] = 1;
                    }
                    else if (TMP_SCALAR[m] < 0)
                    {
                        TMP_SCALAR[m] = 0;
                    }
                    hVVZ.SetReal(m, TMP_SCALAR[m]);
                    CSYS.ProgUpdateL(m + 4000, nRange + 8000);
                }

                // The cycling and sorted coordinate vectors give entry m the x,y of the m-th value
                // read, so row m of X, Y and NNsimCH describe one cell.
                hDB.PutChanVV(i_lmINCODE, intArray[0], hVVX);
                hDB.PutChanVV(i_lmINCODE, intArray[1], hVVY);
                hDB.PutChanVV(i_lmINCODE, intArray[2], hVVZ);

                CSYS.ProgUpdateL(nRange + 6000, nRange + 8000);
                hDB.SetChanDecimal(intArray[2], 6);

                CSYS.ProgUpdateL(1, 1);
                CSYS.ProgName("Cleaning-up:", 1);
                // Locks are released before the database handle is disposed.
                hDB.UnLockAllSymb();
                CSYS.ProgUpdateL(1, 6);
                hVVX.Dispose();
                CSYS.ProgUpdateL(2, 6);
                hVVY.Dispose();
                CSYS.ProgUpdateL(3, 6);
                hVVZ.Dispose();
                CSYS.ProgUpdateL(4, 6);
                hDB.Dispose();
                CSYS.ProgUpdateL(5, 6);
                // hIMG here is the last grid opened in the Step 3 loop.
                hIMG.Dispose();
                CSYS.ProgUpdateL(6, 6);
                CSYS.Progress(0);
                // Reports the path held in sNewDB, which is the default name when none was
                // entered.
                sInFile = "Neural network simulation has been completed successfully.\nYou can find the output in the database:\n\n";
                sInFile += sNewDB;
                CSYS.DisplayMessage("Simulation Complete", sInFile);

            }
            catch (CERROR ge)
            {
                // CERROR is caught ahead of the general handler so GX errors get their own
                // caption; both paths return normally, letting the OK handler close the form.
                CSYS.DisplayMessage("Ixritra.GXNet ERROR:\t", ge.Message);
            }
            catch (Exception e)
            {
                CSYS.DisplayMessage("ERROR:\t", e.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the GX handle is disposed after every
                // Execute.
                if (m_hGxNet != null)
                    m_hGxNet.Dispose();
            }
        }
        /// <summary>
        /// Browse handlers share one pattern: open in sGridPath and, on OK, store the chosen path
        /// with its first sGridPath.Length characters removed. The file is expected to lie under
        /// sGridPath; Remove throws if the full path is shorter than that prefix.
        /// </summary>
        private void tGrid1_browse_btn_Click(object sender, EventArgs e)
        {
            tOpenFileDialog1.InitialDirectory = sGridPath; //This directory is found in one click
            if (tOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The stored text is whatever follows the folder prefix; Execute joins it back
                // onto sGridPath, and this slot is saved as NN_TRAIN_0.
                tGrid1_cmbox.Text = tOpenFileDialog1.FileName.Remove(0, sGridPath.Length);
            }
        }
        /// <summary>
        /// Training slot 2, saved as NN_TRAIN_1.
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
        /// Training slot 10, saved as NN_TRAIN_9.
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
        /// Target grid browse; its text is saved as NN_TARGET and joined to sGridPath without an
        /// empty check in Execute.
        /// </summary>
        private void targetGrid_browse_btn_Click(object sender, EventArgs e)
        {
            tgOpenFileDialog.InitialDirectory = sGridPath;
            if (tgOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                targetGrid_cmbox.Text = tgOpenFileDialog.FileName.Remove(0, sGridPath.Length);
            }

        }

        /// <summary>
        /// Simulation slots follow the same pattern; slot N is saved as NN_SIM_(N-1) and pairs with
        /// training slot N.
        /// </summary>
        private void sGrid1_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog1.InitialDirectory = sGridPath;
            if (sOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sGrid1_cmbox.Text = sOpenFileDialog1.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid2_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog2.InitialDirectory = sGridPath;
            if (sOpenFileDialog2.ShowDialog() == DialogResult.OK)
            {
                sGrid2_cmbox.Text = sOpenFileDialog2.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid3_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog3.InitialDirectory = sGridPath;
            if (sOpenFileDialog3.ShowDialog() == DialogResult.OK)
            {
                sGrid3_cmbox.Text = sOpenFileDialog3.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid4_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog4.InitialDirectory = sGridPath;
            if (sOpenFileDialog4.ShowDialog() == DialogResult.OK)
            {
                sGrid4_cmbox.Text = sOpenFileDialog4.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid5_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog5.InitialDirectory = sGridPath;
            if (sOpenFileDialog5.ShowDialog() == DialogResult.OK)
            {
                sGrid5_cmbox.Text = sOpenFileDialog5.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid6_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog6.InitialDirectory = sGridPath;
            if (sOpenFileDialog6.ShowDialog() == DialogResult.OK)
            {
                sGrid6_cmbox.Text = sOpenFileDialog6.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid7_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog7.InitialDirectory = sGridPath;
            if (sOpenFileDialog7.ShowDialog() == DialogResult.OK)
            {
                sGrid7_cmbox.Text = sOpenFileDialog7.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid8_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog8.InitialDirectory = sGridPath;
            if (sOpenFileDialog8.ShowDialog() == DialogResult.OK)
            {
                sGrid8_cmbox.Text = sOpenFileDialog8.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid9_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog9.InitialDirectory = sGridPath;
            if (sOpenFileDialog9.ShowDialog() == DialogResult.OK)
            {
                sGrid9_cmbox.Text = sOpenFileDialog9.FileName.Remove(0, sGridPath.Length);
            }
        }

        private void sGrid10_browse_btn_Click(object sender, EventArgs e)
        {
            sOpenFileDialog10.InitialDirectory = sGridPath;
            if (sOpenFileDialog10.ShowDialog() == DialogResult.OK)
            {
                sGrid10_cmbox.Text = sOpenFileDialog10.FileName.Remove(0, sGridPath.Length);
            }
        }


        /// <summary>
        /// The output database browse works relative to the working directory instead of sGridPath.
        /// </summary>
        private void outDB_browse_btn_Click(object sender, EventArgs e)
        {
            // Re-reads the working directory so the prefix removed below matches the dialog's
            // starting folder.
            CSYS.IGetDirectory(0, ref sLocalPath);
            outDB_saveFileDialog.InitialDirectory = sLocalPath;
            if (outDB_saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps the text after the working-directory prefix; Execute prepends sLocalPath
                // to rebuild the full path.
                string rawOutDBName = outDB_saveFileDialog.FileName.Remove(0, sLocalPath.Length);
                outDB_cmbox.Text = rawOutDBName;
            }

        }
    }
}
