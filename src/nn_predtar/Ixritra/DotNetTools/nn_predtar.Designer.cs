using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.DotNetTools
{
    public partial class nn_predtar
    {
        private Button OK_btn;
        private Label tGrid1_lbl;
        private Label tGrid2_lbl;
        private Label tGrid3_lbl;
        private ComboBox tGrid1_cmbox;
        private ComboBox tGrid3_cmbox;
        private ComboBox tGrid2_cmbox;
        private ComboBox tGrid4_cmbox;
        private Label tGrid4_lbl;
        private ComboBox tGrid5_cmbox;
        private Label tGrid5_lbl;
        private ComboBox tGrid7_cmbox;
        private Label tGrid7_lbl;
        private ComboBox tGrid6_cmbox;
        private Label tGrid6_lbl;
        private ComboBox tGrid9_cmbox;
        private Label tGrid9_lbl;
        private ComboBox tGrid8_cmbox;
        private Label tGrid8_lbl;
        private ComboBox tGrid10_cmbox;
        private Label tGrid10_lbl;
        private Button tGrid1_browse_btn;
        private Button tGrid2_browse_btn;
        private Button tGrid3_browse_btn;
        private Button tGrid4_browse_btn;
        private Button tGrid5_browse_btn;
        private Button tGrid6_browse_btn;
        private Button tGrid7_browse_btn;
        private Button tGrid8_browse_btn;
        private Button tGrid9_browse_btn;
        private Button tGrid10_browse_btn;
        private OpenFileDialog tOpenFileDialog1;
        private OpenFileDialog tOpenFileDialog10;
        private OpenFileDialog tOpenFileDialog2;
        private OpenFileDialog tOpenFileDialog3;
        private OpenFileDialog tOpenFileDialog4;
        private OpenFileDialog tOpenFileDialog5;
        private OpenFileDialog tOpenFileDialog6;
        private OpenFileDialog tOpenFileDialog7;
        private OpenFileDialog tOpenFileDialog8;
        private OpenFileDialog tOpenFileDialog9;
        private Button targetGrid_browse_btn;
        private ComboBox targetGrid_cmbox;
        private Label targetGrid_lbl;
        private OpenFileDialog tgOpenFileDialog;
        private Button sGrid10_browse_btn;
        private Button sGrid9_browse_btn;
        private Button sGrid8_browse_btn;
        private Button sGrid7_browse_btn;
        private Button sGrid6_browse_btn;
        private Button sGrid5_browse_btn;
        private Button sGrid4_browse_btn;
        private Button sGrid3_browse_btn;
        private Button sGrid2_browse_btn;
        private Button sGrid1_browse_btn;
        private ComboBox sGrid10_cmbox;
        private Label sGrid10_lbl;
        private ComboBox sGrid9_cmbox;
        private Label sGrid9_lbl;
        private ComboBox sGrid8_cmbox;
        private Label sGrid8_lbl;
        private ComboBox sGrid7_cmbox;
        private Label sGrid7_lbl;
        private ComboBox sGrid6_cmbox;
        private Label sGrid6_lbl;
        private ComboBox sGrid5_cmbox;
        private Label sGrid5_lbl;
        private ComboBox sGrid4_cmbox;
        private Label sGrid4_lbl;
        private ComboBox sGrid2_cmbox;
        private ComboBox sGrid3_cmbox;
        private ComboBox sGrid1_cmbox;
        private Label sGrid3_lbl;
        private Label sGrid2_lbl;
        private Label sGrid1_lbl;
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
        private Button outDB_browse_btn;
        private ComboBox outDB_cmbox;
        private Label outDB;
        private SaveFileDialog outDB_saveFileDialog;
        private GroupBox input_grpbox;
        private GroupBox output_grpbox;
        private GroupBox dataSmooth_grpbox;
        private Label tSmooth_lbl;
        private ComboBox tSmooth_cmbox;
        private ComboBox resSmooth_cmbox;
        private Label resSmooth_lbl;
        private ComboBox tgtSmooth_cmbox;
        private Label tgtSmooth_lbl;
        private Label instr1_lbl;
        private ComboBox w1_cmbox;
        private Label w1_lbl;
        private ComboBox w4_cmbox;
        private Label w4_lbl;
        private ComboBox w3_cmbox;
        private Label w3_lbl;
        private ComboBox w2_cmbox;
        private Label w2_lbl;
        private ComboBox w6_cmbox;
        private Label w6_lbl;
        private ComboBox w5_cmbox;
        private Label w5_lbl;
        private ComboBox w10_cmbox;
        private Label w10_lbl;
        private ComboBox w9_cmbox;
        private Label w9_lbl;
        private ComboBox w8_cmbox;
        private Label w8_lbl;
        private ComboBox w7_cmbox;
        private Label w7_lbl;
        private ComboBox nnSelect_cmbox;
        private Label nnSelect_lbl;
        private ComboBox inTF_cmbox;
        private Label inTF_lbl;
        private ComboBox outTF_cmbox;
        private Label outTF_lbl;
        private ComboBox outFC_cmbox;
        private Label outFC_lbl;
        private Label sseGoal_lbl;
        private Label maxEpoch_lbl;
        private GroupBox lmnn_grpbox;
        private GroupBox fcnn_grpbox;
        private TextBox sseGoal_txtbox;
        private TextBox maxEpoch_txtbox;
        private GroupBox target_areas_grpbx;
        private Label input_grids_dir_lbl;
        private FolderBrowserDialog folderBrowserDialog;
        private Label dir_inputs_selected_lbl;
        private Button Cancel_btn;

        private void InitializeComponent()
        {
            OK_btn = new Button();
            Cancel_btn = new Button();
            tGrid1_lbl = new Label();
            tGrid2_lbl = new Label();
            tGrid3_lbl = new Label();
            tGrid1_cmbox = new ComboBox();
            tGrid3_cmbox = new ComboBox();
            tGrid2_cmbox = new ComboBox();
            tGrid4_cmbox = new ComboBox();
            tGrid4_lbl = new Label();
            tGrid5_cmbox = new ComboBox();
            tGrid5_lbl = new Label();
            tGrid7_cmbox = new ComboBox();
            tGrid7_lbl = new Label();
            tGrid6_cmbox = new ComboBox();
            tGrid6_lbl = new Label();
            tGrid9_cmbox = new ComboBox();
            tGrid9_lbl = new Label();
            tGrid8_cmbox = new ComboBox();
            tGrid8_lbl = new Label();
            tGrid10_cmbox = new ComboBox();
            tGrid10_lbl = new Label();
            tGrid1_browse_btn = new Button();
            tGrid2_browse_btn = new Button();
            tGrid3_browse_btn = new Button();
            tGrid4_browse_btn = new Button();
            tGrid5_browse_btn = new Button();
            tGrid6_browse_btn = new Button();
            tGrid7_browse_btn = new Button();
            tGrid8_browse_btn = new Button();
            tGrid9_browse_btn = new Button();
            tGrid10_browse_btn = new Button();
            tOpenFileDialog1 = new OpenFileDialog();
            tOpenFileDialog10 = new OpenFileDialog();
            tOpenFileDialog2 = new OpenFileDialog();
            tOpenFileDialog3 = new OpenFileDialog();
            tOpenFileDialog4 = new OpenFileDialog();
            tOpenFileDialog5 = new OpenFileDialog();
            tOpenFileDialog6 = new OpenFileDialog();
            tOpenFileDialog7 = new OpenFileDialog();
            tOpenFileDialog8 = new OpenFileDialog();
            tOpenFileDialog9 = new OpenFileDialog();
            targetGrid_browse_btn = new Button();
            targetGrid_cmbox = new ComboBox();
            targetGrid_lbl = new Label();
            tgOpenFileDialog = new OpenFileDialog();
            sGrid10_browse_btn = new Button();
            sGrid9_browse_btn = new Button();
            sGrid8_browse_btn = new Button();
            sGrid7_browse_btn = new Button();
            sGrid6_browse_btn = new Button();
            sGrid5_browse_btn = new Button();
            sGrid4_browse_btn = new Button();
            sGrid3_browse_btn = new Button();
            sGrid2_browse_btn = new Button();
            sGrid1_browse_btn = new Button();
            sGrid10_cmbox = new ComboBox();
            sGrid10_lbl = new Label();
            sGrid9_cmbox = new ComboBox();
            sGrid9_lbl = new Label();
            sGrid8_cmbox = new ComboBox();
            sGrid8_lbl = new Label();
            sGrid7_cmbox = new ComboBox();
            sGrid7_lbl = new Label();
            sGrid6_cmbox = new ComboBox();
            sGrid6_lbl = new Label();
            sGrid5_cmbox = new ComboBox();
            sGrid5_lbl = new Label();
            sGrid4_cmbox = new ComboBox();
            sGrid4_lbl = new Label();
            sGrid2_cmbox = new ComboBox();
            sGrid3_cmbox = new ComboBox();
            sGrid1_cmbox = new ComboBox();
            sGrid3_lbl = new Label();
            sGrid2_lbl = new Label();
            sGrid1_lbl = new Label();
            sOpenFileDialog1 = new OpenFileDialog();
            sOpenFileDialog2 = new OpenFileDialog();
            sOpenFileDialog3 = new OpenFileDialog();
            sOpenFileDialog4 = new OpenFileDialog();
            sOpenFileDialog5 = new OpenFileDialog();
            sOpenFileDialog6 = new OpenFileDialog();
            sOpenFileDialog7 = new OpenFileDialog();
            sOpenFileDialog8 = new OpenFileDialog();
            sOpenFileDialog9 = new OpenFileDialog();
            sOpenFileDialog10 = new OpenFileDialog();
            outDB_browse_btn = new Button();
            outDB_cmbox = new ComboBox();
            outDB = new Label();
            outDB_saveFileDialog = new SaveFileDialog();
            input_grpbox = new GroupBox();
            w10_cmbox = new ComboBox();
            w10_lbl = new Label();
            w9_cmbox = new ComboBox();
            w9_lbl = new Label();
            w8_cmbox = new ComboBox();
            w8_lbl = new Label();
            w7_cmbox = new ComboBox();
            w7_lbl = new Label();
            w6_cmbox = new ComboBox();
            w4_cmbox = new ComboBox();
            w6_lbl = new Label();
            w4_lbl = new Label();
            w5_cmbox = new ComboBox();
            w5_lbl = new Label();
            w3_cmbox = new ComboBox();
            w3_lbl = new Label();
            w2_cmbox = new ComboBox();
            w2_lbl = new Label();
            w1_cmbox = new ComboBox();
            w1_lbl = new Label();
            output_grpbox = new GroupBox();
            nnSelect_cmbox = new ComboBox();
            nnSelect_lbl = new Label();
            dataSmooth_grpbox = new GroupBox();
            resSmooth_cmbox = new ComboBox();
            resSmooth_lbl = new Label();
            tgtSmooth_cmbox = new ComboBox();
            tgtSmooth_lbl = new Label();
            tSmooth_cmbox = new ComboBox();
            tSmooth_lbl = new Label();
            outFC_cmbox = new ComboBox();
            outFC_lbl = new Label();
            instr1_lbl = new Label();
            inTF_cmbox = new ComboBox();
            inTF_lbl = new Label();
            outTF_cmbox = new ComboBox();
            outTF_lbl = new Label();
            sseGoal_lbl = new Label();
            maxEpoch_lbl = new Label();
            lmnn_grpbox = new GroupBox();
            sseGoal_txtbox = new TextBox();
            maxEpoch_txtbox = new TextBox();
            fcnn_grpbox = new GroupBox();
            target_areas_grpbx = new GroupBox();
            input_grids_dir_lbl = new Label();
            folderBrowserDialog = new FolderBrowserDialog();
            dir_inputs_selected_lbl = new Label();
            input_grpbox.SuspendLayout();
            output_grpbox.SuspendLayout();
            dataSmooth_grpbox.SuspendLayout();
            lmnn_grpbox.SuspendLayout();
            fcnn_grpbox.SuspendLayout();
            target_areas_grpbx.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK_btn
            // 
            OK_btn.BackColor = Color.FromArgb(192, 255, 192);
            OK_btn.Font = new Font("Tahoma", 8.75f);
            OK_btn.Location = new Point(747, 483);
            OK_btn.Name = "OK_btn";
            OK_btn.Size = new Size(90, 50);
            OK_btn.TabIndex = 6;
            OK_btn.Text = "&OK";
            OK_btn.UseVisualStyleBackColor = false;
            OK_btn.Click += new System.EventHandler(Ok_btn_Click);
            // 
            // Cancel_btn
            // 
            Cancel_btn.BackColor = Color.FromArgb(255, 192, 192);
            Cancel_btn.DialogResult = DialogResult.Abort;
            Cancel_btn.Font = new Font("Tahoma", 8.75f);
            Cancel_btn.Location = new Point(747, 563);
            Cancel_btn.Name = "Cancel_btn";
            Cancel_btn.Size = new Size(90, 51);
            Cancel_btn.TabIndex = 7;
            Cancel_btn.Text = "&Cancel";
            Cancel_btn.UseVisualStyleBackColor = false;
            // 
            // tGrid1_lbl
            // 
            tGrid1_lbl.AutoSize = true;
            tGrid1_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid1_lbl.Location = new Point(10, 24);
            tGrid1_lbl.Name = "tGrid1_lbl";
            tGrid1_lbl.Size = new Size(118, 18);
            tGrid1_lbl.TabIndex = 10;
            tGrid1_lbl.Text = "Training Grid #1:";
            // 
            // tGrid2_lbl
            // 
            tGrid2_lbl.AutoSize = true;
            tGrid2_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid2_lbl.Location = new Point(6, 48);
            tGrid2_lbl.Name = "tGrid2_lbl";
            tGrid2_lbl.Size = new Size(118, 18);
            tGrid2_lbl.TabIndex = 11;
            tGrid2_lbl.Text = "Training Grid #2:";
            // 
            // tGrid3_lbl
            // 
            tGrid3_lbl.AutoSize = true;
            tGrid3_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid3_lbl.Location = new Point(10, 75);
            tGrid3_lbl.Name = "tGrid3_lbl";
            tGrid3_lbl.Size = new Size(118, 18);
            tGrid3_lbl.TabIndex = 12;
            tGrid3_lbl.Text = "Training Grid #3:";
            // 
            // tGrid1_cmbox
            // 
            tGrid1_cmbox.FormattingEnabled = true;
            tGrid1_cmbox.Location = new Point(138, 17);
            tGrid1_cmbox.Name = "tGrid1_cmbox";
            tGrid1_cmbox.Size = new Size(135, 25);
            tGrid1_cmbox.TabIndex = 13;
            // 
            // tGrid3_cmbox
            // 
            tGrid3_cmbox.FormattingEnabled = true;
            tGrid3_cmbox.Location = new Point(138, 73);
            tGrid3_cmbox.Name = "tGrid3_cmbox";
            tGrid3_cmbox.Size = new Size(135, 25);
            tGrid3_cmbox.TabIndex = 14;
            // 
            // tGrid2_cmbox
            // 
            tGrid2_cmbox.FormattingEnabled = true;
            tGrid2_cmbox.Location = new Point(138, 46);
            tGrid2_cmbox.Name = "tGrid2_cmbox";
            tGrid2_cmbox.Size = new Size(135, 25);
            tGrid2_cmbox.TabIndex = 15;
            // 
            // tGrid4_cmbox
            // 
            tGrid4_cmbox.FormattingEnabled = true;
            tGrid4_cmbox.Location = new Point(138, 101);
            tGrid4_cmbox.Name = "tGrid4_cmbox";
            tGrid4_cmbox.Size = new Size(135, 25);
            tGrid4_cmbox.TabIndex = 17;
            // 
            // tGrid4_lbl
            // 
            tGrid4_lbl.AutoSize = true;
            tGrid4_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid4_lbl.Location = new Point(10, 103);
            tGrid4_lbl.Name = "tGrid4_lbl";
            tGrid4_lbl.Size = new Size(118, 18);
            tGrid4_lbl.TabIndex = 16;
            tGrid4_lbl.Text = "Training Grid #4:";
            // 
            // tGrid5_cmbox
            // 
            tGrid5_cmbox.FormattingEnabled = true;
            tGrid5_cmbox.Location = new Point(138, 130);
            tGrid5_cmbox.Name = "tGrid5_cmbox";
            tGrid5_cmbox.Size = new Size(135, 25);
            tGrid5_cmbox.TabIndex = 19;
            // 
            // tGrid5_lbl
            // 
            tGrid5_lbl.AutoSize = true;
            tGrid5_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid5_lbl.Location = new Point(10, 132);
            tGrid5_lbl.Name = "tGrid5_lbl";
            tGrid5_lbl.Size = new Size(118, 18);
            tGrid5_lbl.TabIndex = 18;
            tGrid5_lbl.Text = "Training Grid #5:";
            // 
            // tGrid7_cmbox
            // 
            tGrid7_cmbox.FormattingEnabled = true;
            tGrid7_cmbox.Location = new Point(138, 187);
            tGrid7_cmbox.Name = "tGrid7_cmbox";
            tGrid7_cmbox.Size = new Size(135, 25);
            tGrid7_cmbox.TabIndex = 23;
            // 
            // tGrid7_lbl
            // 
            tGrid7_lbl.AutoSize = true;
            tGrid7_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid7_lbl.Location = new Point(10, 191);
            tGrid7_lbl.Name = "tGrid7_lbl";
            tGrid7_lbl.Size = new Size(118, 18);
            tGrid7_lbl.TabIndex = 22;
            tGrid7_lbl.Text = "Training Grid #7:";
            // 
            // tGrid6_cmbox
            // 
            tGrid6_cmbox.FormattingEnabled = true;
            tGrid6_cmbox.Location = new Point(138, 158);
            tGrid6_cmbox.Name = "tGrid6_cmbox";
            tGrid6_cmbox.Size = new Size(135, 25);
            tGrid6_cmbox.TabIndex = 21;
            // 
            // tGrid6_lbl
            // 
            tGrid6_lbl.AutoSize = true;
            tGrid6_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid6_lbl.Location = new Point(10, 158);
            tGrid6_lbl.Name = "tGrid6_lbl";
            tGrid6_lbl.Size = new Size(118, 18);
            tGrid6_lbl.TabIndex = 20;
            tGrid6_lbl.Text = "Training Grid #6:";
            // 
            // tGrid9_cmbox
            // 
            tGrid9_cmbox.FormattingEnabled = true;
            tGrid9_cmbox.Location = new Point(138, 244);
            tGrid9_cmbox.Name = "tGrid9_cmbox";
            tGrid9_cmbox.Size = new Size(135, 25);
            tGrid9_cmbox.TabIndex = 27;
            // 
            // tGrid9_lbl
            // 
            tGrid9_lbl.AutoSize = true;
            tGrid9_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid9_lbl.Location = new Point(10, 248);
            tGrid9_lbl.Name = "tGrid9_lbl";
            tGrid9_lbl.Size = new Size(118, 18);
            tGrid9_lbl.TabIndex = 26;
            tGrid9_lbl.Text = "Training Grid #9:";
            // 
            // tGrid8_cmbox
            // 
            tGrid8_cmbox.FormattingEnabled = true;
            tGrid8_cmbox.Location = new Point(138, 216);
            tGrid8_cmbox.Name = "tGrid8_cmbox";
            tGrid8_cmbox.Size = new Size(135, 25);
            tGrid8_cmbox.TabIndex = 25;
            // 
            // tGrid8_lbl
            // 
            tGrid8_lbl.AutoSize = true;
            tGrid8_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid8_lbl.Location = new Point(10, 218);
            tGrid8_lbl.Name = "tGrid8_lbl";
            tGrid8_lbl.Size = new Size(118, 18);
            tGrid8_lbl.TabIndex = 24;
            tGrid8_lbl.Text = "Training Grid #8:";
            // 
            // tGrid10_cmbox
            // 
            tGrid10_cmbox.FormattingEnabled = true;
            tGrid10_cmbox.Location = new Point(138, 273);
            tGrid10_cmbox.Name = "tGrid10_cmbox";
            tGrid10_cmbox.Size = new Size(135, 25);
            tGrid10_cmbox.TabIndex = 31;
            // 
            // tGrid10_lbl
            // 
            tGrid10_lbl.AutoSize = true;
            tGrid10_lbl.Font = new Font("Tahoma", 8.75f);
            tGrid10_lbl.Location = new Point(2, 277);
            tGrid10_lbl.Name = "tGrid10_lbl";
            tGrid10_lbl.Size = new Size(126, 18);
            tGrid10_lbl.TabIndex = 30;
            tGrid10_lbl.Text = "Training Grid #10:";
            // 
            // tGrid1_browse_btn
            // 
            tGrid1_browse_btn.Location = new Point(288, 20);
            tGrid1_browse_btn.Name = "tGrid1_browse_btn";
            tGrid1_browse_btn.Size = new Size(38, 23);
            tGrid1_browse_btn.TabIndex = 32;
            tGrid1_browse_btn.Text = "...";
            tGrid1_browse_btn.UseVisualStyleBackColor = true;
            tGrid1_browse_btn.Click += new System.EventHandler(tGrid1_browse_btn_Click);
            // 
            // tGrid2_browse_btn
            // 
            tGrid2_browse_btn.Location = new Point(288, 48);
            tGrid2_browse_btn.Name = "tGrid2_browse_btn";
            tGrid2_browse_btn.Size = new Size(38, 23);
            tGrid2_browse_btn.TabIndex = 33;
            tGrid2_browse_btn.Text = "...";
            tGrid2_browse_btn.UseVisualStyleBackColor = true;
            tGrid2_browse_btn.Click += new System.EventHandler(tGrid2_browse_btn_Click);
            // 
            // tGrid3_browse_btn
            // 
            tGrid3_browse_btn.Location = new Point(288, 75);
            tGrid3_browse_btn.Name = "tGrid3_browse_btn";
            tGrid3_browse_btn.Size = new Size(38, 23);
            tGrid3_browse_btn.TabIndex = 34;
            tGrid3_browse_btn.Text = "...";
            tGrid3_browse_btn.UseVisualStyleBackColor = true;
            tGrid3_browse_btn.Click += new System.EventHandler(tGrid3_browse_btn_Click);
            // 
            // tGrid4_browse_btn
            // 
            tGrid4_browse_btn.Location = new Point(288, 101);
            tGrid4_browse_btn.Name = "tGrid4_browse_btn";
            tGrid4_browse_btn.Size = new Size(38, 23);
            tGrid4_browse_btn.TabIndex = 35;
            tGrid4_browse_btn.Text = "...";
            tGrid4_browse_btn.UseVisualStyleBackColor = true;
            tGrid4_browse_btn.Click += new System.EventHandler(tGrid4_browse_btn_Click);
            // 
            // tGrid5_browse_btn
            // 
            tGrid5_browse_btn.Location = new Point(288, 130);
            tGrid5_browse_btn.Name = "tGrid5_browse_btn";
            tGrid5_browse_btn.Size = new Size(38, 23);
            tGrid5_browse_btn.TabIndex = 36;
            tGrid5_browse_btn.Text = "...";
            tGrid5_browse_btn.UseVisualStyleBackColor = true;
            tGrid5_browse_btn.Click += new System.EventHandler(tGrid5_browse_btn_Click);
            // 
            // tGrid6_browse_btn
            // 
            tGrid6_browse_btn.Location = new Point(288, 160);
            tGrid6_browse_btn.Name = "tGrid6_browse_btn";
            tGrid6_browse_btn.Size = new Size(38, 23);
            tGrid6_browse_btn.TabIndex = 37;
            tGrid6_browse_btn.Text = "...";
            tGrid6_browse_btn.UseVisualStyleBackColor = true;
            tGrid6_browse_btn.Click += new System.EventHandler(tGrid6_browse_btn_Click);
            // 
            // tGrid7_browse_btn
            // 
            tGrid7_browse_btn.Location = new Point(288, 189);
            tGrid7_browse_btn.Name = "tGrid7_browse_btn";
            tGrid7_browse_btn.Size = new Size(38, 23);
            tGrid7_browse_btn.TabIndex = 38;
            tGrid7_browse_btn.Text = "...";
            tGrid7_browse_btn.UseVisualStyleBackColor = true;
            tGrid7_browse_btn.Click += new System.EventHandler(tGrid7_browse_btn_Click);
            // 
            // tGrid8_browse_btn
            // 
            tGrid8_browse_btn.Location = new Point(288, 216);
            tGrid8_browse_btn.Name = "tGrid8_browse_btn";
            tGrid8_browse_btn.Size = new Size(38, 23);
            tGrid8_browse_btn.TabIndex = 39;
            tGrid8_browse_btn.Text = "...";
            tGrid8_browse_btn.UseVisualStyleBackColor = true;
            tGrid8_browse_btn.Click += new System.EventHandler(tGrid8_browse_btn_Click);
            // 
            // tGrid9_browse_btn
            // 
            tGrid9_browse_btn.Location = new Point(288, 244);
            tGrid9_browse_btn.Name = "tGrid9_browse_btn";
            tGrid9_browse_btn.Size = new Size(38, 23);
            tGrid9_browse_btn.TabIndex = 40;
            tGrid9_browse_btn.Text = "...";
            tGrid9_browse_btn.UseVisualStyleBackColor = true;
            tGrid9_browse_btn.Click += new System.EventHandler(tGrid9_browse_btn_Click);
            // 
            // tGrid10_browse_btn
            // 
            tGrid10_browse_btn.Location = new Point(288, 273);
            tGrid10_browse_btn.Name = "tGrid10_browse_btn";
            tGrid10_browse_btn.Size = new Size(38, 23);
            tGrid10_browse_btn.TabIndex = 41;
            tGrid10_browse_btn.Text = "...";
            tGrid10_browse_btn.UseVisualStyleBackColor = true;
            tGrid10_browse_btn.Click += new System.EventHandler(tGrid10_browse_btn_Click);
            // 
            // training grid dialogs
            // 
            tOpenFileDialog1.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog10.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog2.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog3.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog4.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog5.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog6.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog7.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog8.Filter = "Grid Files (*.grd)|*.grd";
            tOpenFileDialog9.Filter = "Grid Files (*.grd)|*.grd";
            // 
            // targetGrid_browse_btn
            // 
            targetGrid_browse_btn.Location = new Point(257, 25);
            targetGrid_browse_btn.Name = "targetGrid_browse_btn";
            targetGrid_browse_btn.Size = new Size(38, 23);
            targetGrid_browse_btn.TabIndex = 44;
            targetGrid_browse_btn.Text = "...";
            targetGrid_browse_btn.UseVisualStyleBackColor = true;
            targetGrid_browse_btn.Click += new System.EventHandler(targetGrid_browse_btn_Click);
            // 
            // targetGrid_cmbox
            // 
            targetGrid_cmbox.FormattingEnabled = true;
            targetGrid_cmbox.Location = new Point(106, 25);
            targetGrid_cmbox.Name = "targetGrid_cmbox";
            targetGrid_cmbox.Size = new Size(123, 25);
            targetGrid_cmbox.TabIndex = 43;
            // 
            // targetGrid_lbl
            // 
            targetGrid_lbl.AutoSize = true;
            targetGrid_lbl.Font = new Font("Tahoma", 8.75f);
            targetGrid_lbl.Location = new Point(13, 32);
            targetGrid_lbl.Name = "targetGrid_lbl";
            targetGrid_lbl.Size = new Size(87, 18);
            targetGrid_lbl.TabIndex = 42;
            targetGrid_lbl.Text = "Target Grid:";
            // 
            // tgOpenFileDialog
            // 
            tgOpenFileDialog.Filter = "Grid Files (*.grd)|*.grd";
            // 
            // sGrid10_browse_btn
            // 
            sGrid10_browse_btn.Location = new Point(616, 275);
            sGrid10_browse_btn.Name = "sGrid10_browse_btn";
            sGrid10_browse_btn.Size = new Size(38, 23);
            sGrid10_browse_btn.TabIndex = 74;
            sGrid10_browse_btn.Text = "...";
            sGrid10_browse_btn.UseVisualStyleBackColor = true;
            sGrid10_browse_btn.Click += new System.EventHandler(sGrid10_browse_btn_Click);
            // 
            // sGrid9_browse_btn
            // 
            sGrid9_browse_btn.Location = new Point(616, 246);
            sGrid9_browse_btn.Name = "sGrid9_browse_btn";
            sGrid9_browse_btn.Size = new Size(38, 23);
            sGrid9_browse_btn.TabIndex = 73;
            sGrid9_browse_btn.Text = "...";
            sGrid9_browse_btn.UseVisualStyleBackColor = true;
            sGrid9_browse_btn.Click += new System.EventHandler(sGrid9_browse_btn_Click);
            // 
            // sGrid8_browse_btn
            // 
            sGrid8_browse_btn.Location = new Point(616, 218);
            sGrid8_browse_btn.Name = "sGrid8_browse_btn";
            sGrid8_browse_btn.Size = new Size(38, 23);
            sGrid8_browse_btn.TabIndex = 72;
            sGrid8_browse_btn.Text = "...";
            sGrid8_browse_btn.UseVisualStyleBackColor = true;
            sGrid8_browse_btn.Click += new System.EventHandler(sGrid8_browse_btn_Click);
            // 
            // sGrid7_browse_btn
            // 
            sGrid7_browse_btn.Location = new Point(616, 189);
            sGrid7_browse_btn.Name = "sGrid7_browse_btn";
            sGrid7_browse_btn.Size = new Size(38, 23);
            sGrid7_browse_btn.TabIndex = 71;
            sGrid7_browse_btn.Text = "...";
            sGrid7_browse_btn.UseVisualStyleBackColor = true;
            sGrid7_browse_btn.Click += new System.EventHandler(sGrid7_browse_btn_Click);
            // 
            // sGrid6_browse_btn
            // 
            sGrid6_browse_btn.Location = new Point(616, 160);
            sGrid6_browse_btn.Name = "sGrid6_browse_btn";
            sGrid6_browse_btn.Size = new Size(38, 23);
            sGrid6_browse_btn.TabIndex = 70;
            sGrid6_browse_btn.Text = "...";
            sGrid6_browse_btn.UseVisualStyleBackColor = true;
            sGrid6_browse_btn.Click += new System.EventHandler(sGrid6_browse_btn_Click);
            // 
            // sGrid5_browse_btn
            // 
            sGrid5_browse_btn.Location = new Point(616, 134);
            sGrid5_browse_btn.Name = "sGrid5_browse_btn";
            sGrid5_browse_btn.Size = new Size(38, 23);
            sGrid5_browse_btn.TabIndex = 69;
            sGrid5_browse_btn.Text = "...";
            sGrid5_browse_btn.UseVisualStyleBackColor = true;
            sGrid5_browse_btn.Click += new System.EventHandler(sGrid5_browse_btn_Click);
            // 
            // sGrid4_browse_btn
            // 
            sGrid4_browse_btn.Location = new Point(616, 105);
            sGrid4_browse_btn.Name = "sGrid4_browse_btn";
            sGrid4_browse_btn.Size = new Size(38, 23);
            sGrid4_browse_btn.TabIndex = 68;
            sGrid4_browse_btn.Text = "...";
            sGrid4_browse_btn.UseVisualStyleBackColor = true;
            sGrid4_browse_btn.Click += new System.EventHandler(sGrid4_browse_btn_Click);
            // 
            // sGrid3_browse_btn
            // 
            sGrid3_browse_btn.Location = new Point(616, 75);
            sGrid3_browse_btn.Name = "sGrid3_browse_btn";
            sGrid3_browse_btn.Size = new Size(38, 23);
            sGrid3_browse_btn.TabIndex = 67;
            sGrid3_browse_btn.Text = "...";
            sGrid3_browse_btn.UseVisualStyleBackColor = true;
            sGrid3_browse_btn.Click += new System.EventHandler(sGrid3_browse_btn_Click);
            // 
            // sGrid2_browse_btn
            // 
            sGrid2_browse_btn.Location = new Point(616, 48);
            sGrid2_browse_btn.Name = "sGrid2_browse_btn";
            sGrid2_browse_btn.Size = new Size(38, 23);
            sGrid2_browse_btn.TabIndex = 66;
            sGrid2_browse_btn.Text = "...";
            sGrid2_browse_btn.UseVisualStyleBackColor = true;
            sGrid2_browse_btn.Click += new System.EventHandler(sGrid2_browse_btn_Click);
            // 
            // sGrid1_browse_btn
            // 
            sGrid1_browse_btn.Location = new Point(616, 19);
            sGrid1_browse_btn.Name = "sGrid1_browse_btn";
            sGrid1_browse_btn.Size = new Size(38, 23);
            sGrid1_browse_btn.TabIndex = 65;
            sGrid1_browse_btn.Text = "...";
            sGrid1_browse_btn.UseVisualStyleBackColor = true;
            sGrid1_browse_btn.Click += new System.EventHandler(sGrid1_browse_btn_Click);
            // 
            // sGrid10_cmbox
            // 
            sGrid10_cmbox.FormattingEnabled = true;
            sGrid10_cmbox.Location = new Point(489, 273);
            sGrid10_cmbox.Name = "sGrid10_cmbox";
            sGrid10_cmbox.Size = new Size(109, 25);
            sGrid10_cmbox.TabIndex = 64;
            // 
            // sGrid10_lbl
            // 
            sGrid10_lbl.AutoSize = true;
            sGrid10_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid10_lbl.Location = new Point(344, 277);
            sGrid10_lbl.Name = "sGrid10_lbl";
            sGrid10_lbl.Size = new Size(139, 18);
            sGrid10_lbl.TabIndex = 63;
            sGrid10_lbl.Text = "Simulation Grid #10:";
            // 
            // sGrid9_cmbox
            // 
            sGrid9_cmbox.FormattingEnabled = true;
            sGrid9_cmbox.Location = new Point(489, 246);
            sGrid9_cmbox.Name = "sGrid9_cmbox";
            sGrid9_cmbox.Size = new Size(109, 25);
            sGrid9_cmbox.TabIndex = 62;
            // 
            // sGrid9_lbl
            // 
            sGrid9_lbl.AutoSize = true;
            sGrid9_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid9_lbl.Location = new Point(345, 246);
            sGrid9_lbl.Name = "sGrid9_lbl";
            sGrid9_lbl.Size = new Size(131, 18);
            sGrid9_lbl.TabIndex = 61;
            sGrid9_lbl.Text = "Simulation Grid #9:";
            // 
            // sGrid8_cmbox
            // 
            sGrid8_cmbox.FormattingEnabled = true;
            sGrid8_cmbox.Location = new Point(489, 218);
            sGrid8_cmbox.Name = "sGrid8_cmbox";
            sGrid8_cmbox.Size = new Size(109, 25);
            sGrid8_cmbox.TabIndex = 60;
            // 
            // sGrid8_lbl
            // 
            sGrid8_lbl.AutoSize = true;
            sGrid8_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid8_lbl.Location = new Point(345, 220);
            sGrid8_lbl.Name = "sGrid8_lbl";
            sGrid8_lbl.Size = new Size(131, 18);
            sGrid8_lbl.TabIndex = 59;
            sGrid8_lbl.Text = "Simulation Grid #8:";
            // 
            // sGrid7_cmbox
            // 
            sGrid7_cmbox.FormattingEnabled = true;
            sGrid7_cmbox.Location = new Point(490, 189);
            sGrid7_cmbox.Name = "sGrid7_cmbox";
            sGrid7_cmbox.Size = new Size(109, 25);
            sGrid7_cmbox.TabIndex = 58;
            // 
            // sGrid7_lbl
            // 
            sGrid7_lbl.AutoSize = true;
            sGrid7_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid7_lbl.Location = new Point(345, 191);
            sGrid7_lbl.Name = "sGrid7_lbl";
            sGrid7_lbl.Size = new Size(131, 18);
            sGrid7_lbl.TabIndex = 57;
            sGrid7_lbl.Text = "Simulation Grid #7:";
            // 
            // sGrid6_cmbox
            // 
            sGrid6_cmbox.FormattingEnabled = true;
            sGrid6_cmbox.Location = new Point(489, 160);
            sGrid6_cmbox.Name = "sGrid6_cmbox";
            sGrid6_cmbox.Size = new Size(109, 25);
            sGrid6_cmbox.TabIndex = 56;
            // 
            // sGrid6_lbl
            // 
            sGrid6_lbl.AutoSize = true;
            sGrid6_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid6_lbl.Location = new Point(345, 160);
            sGrid6_lbl.Name = "sGrid6_lbl";
            sGrid6_lbl.Size = new Size(131, 18);
            sGrid6_lbl.TabIndex = 55;
            sGrid6_lbl.Text = "Simulation Grid #6:";
            // 
            // sGrid5_cmbox
            // 
            sGrid5_cmbox.FormattingEnabled = true;
            sGrid5_cmbox.Location = new Point(490, 130);
            sGrid5_cmbox.Name = "sGrid5_cmbox";
            sGrid5_cmbox.Size = new Size(109, 25);
            sGrid5_cmbox.TabIndex = 54;
            // 
            // sGrid5_lbl
            // 
            sGrid5_lbl.AutoSize = true;
            sGrid5_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid5_lbl.Location = new Point(345, 137);
            sGrid5_lbl.Name = "sGrid5_lbl";
            sGrid5_lbl.Size = new Size(131, 18);
            sGrid5_lbl.TabIndex = 53;
            sGrid5_lbl.Text = "Simulation Grid #5:";
            // 
            // sGrid4_cmbox
            // 
            sGrid4_cmbox.FormattingEnabled = true;
            sGrid4_cmbox.Location = new Point(489, 103);
            sGrid4_cmbox.Name = "sGrid4_cmbox";
            sGrid4_cmbox.Size = new Size(109, 25);
            sGrid4_cmbox.TabIndex = 52;
            // 
            // sGrid4_lbl
            // 
            sGrid4_lbl.AutoSize = true;
            sGrid4_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid4_lbl.Location = new Point(345, 110);
            sGrid4_lbl.Name = "sGrid4_lbl";
            sGrid4_lbl.Size = new Size(131, 18);
            sGrid4_lbl.TabIndex = 51;
            sGrid4_lbl.Text = "Simulation Grid #4:";
            // 
            // sGrid2_cmbox
            // 
            sGrid2_cmbox.FormattingEnabled = true;
            sGrid2_cmbox.Location = new Point(490, 46);
            sGrid2_cmbox.Name = "sGrid2_cmbox";
            sGrid2_cmbox.Size = new Size(109, 25);
            sGrid2_cmbox.TabIndex = 50;
            // 
            // sGrid3_cmbox
            // 
            sGrid3_cmbox.FormattingEnabled = true;
            sGrid3_cmbox.Location = new Point(489, 75);
            sGrid3_cmbox.Name = "sGrid3_cmbox";
            sGrid3_cmbox.Size = new Size(109, 25);
            sGrid3_cmbox.TabIndex = 49;
            // 
            // sGrid1_cmbox
            // 
            sGrid1_cmbox.FormattingEnabled = true;
            sGrid1_cmbox.Location = new Point(490, 18);
            sGrid1_cmbox.Name = "sGrid1_cmbox";
            sGrid1_cmbox.Size = new Size(109, 25);
            sGrid1_cmbox.TabIndex = 48;
            // 
            // sGrid3_lbl
            // 
            sGrid3_lbl.AutoSize = true;
            sGrid3_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid3_lbl.Location = new Point(345, 81);
            sGrid3_lbl.Name = "sGrid3_lbl";
            sGrid3_lbl.Size = new Size(131, 18);
            sGrid3_lbl.TabIndex = 47;
            sGrid3_lbl.Text = "Simulation Grid #3:";
            // 
            // sGrid2_lbl
            // 
            sGrid2_lbl.AutoSize = true;
            sGrid2_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid2_lbl.Location = new Point(345, 53);
            sGrid2_lbl.Name = "sGrid2_lbl";
            sGrid2_lbl.Size = new Size(131, 18);
            sGrid2_lbl.TabIndex = 46;
            sGrid2_lbl.Text = "Simulation Grid #2:";
            // 
            // sGrid1_lbl
            // 
            sGrid1_lbl.AutoSize = true;
            sGrid1_lbl.Font = new Font("Tahoma", 8.75f);
            sGrid1_lbl.Location = new Point(345, 22);
            sGrid1_lbl.Name = "sGrid1_lbl";
            sGrid1_lbl.Size = new Size(131, 18);
            sGrid1_lbl.TabIndex = 45;
            sGrid1_lbl.Text = "Simulation Grid #1:";
            // 
            // simulation grid dialogs
            // 
            sOpenFileDialog1.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog2.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog3.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog4.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog5.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog6.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog7.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog8.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog9.Filter = "Grid Files (*.grd)|*.grd";
            sOpenFileDialog10.Filter = "Grid Files (*.grd)|*.grd";
            // 
            // outDB_browse_btn
            // 
            outDB_browse_btn.Location = new Point(302, 56);
            outDB_browse_btn.Name = "outDB_browse_btn";
            outDB_browse_btn.Size = new Size(38, 23);
            outDB_browse_btn.TabIndex = 77;
            outDB_browse_btn.Text = "...";
            outDB_browse_btn.UseVisualStyleBackColor = true;
            outDB_browse_btn.Click += new System.EventHandler(outDB_browse_btn_Click);
            // 
            // outDB_cmbox
            // 
            outDB_cmbox.DropDownWidth = 199;
            outDB_cmbox.FormattingEnabled = true;
            outDB_cmbox.Location = new Point(144, 58);
            outDB_cmbox.Name = "outDB_cmbox";
            outDB_cmbox.Size = new Size(140, 25);
            outDB_cmbox.TabIndex = 76;
            // 
            // outDB
            // 
            outDB.AutoSize = true;
            outDB.Font = new Font("Tahoma", 8.75f);
            outDB.Location = new Point(13, 58);
            outDB.Name = "outDB";
            outDB.Size = new Size(125, 18);
            outDB.TabIndex = 75;
            outDB.Text = "Output Database:";
            // 
            // outDB_saveFileDialog
            // 
            outDB_saveFileDialog.Filter = "GDB files (*.gdb)|*.GDB";
            // 
            // input_grpbox
            // 
            input_grpbox.Controls.Add(w10_cmbox);
            input_grpbox.Controls.Add(w10_lbl);
            input_grpbox.Controls.Add(w9_cmbox);
            input_grpbox.Controls.Add(w9_lbl);
            input_grpbox.Controls.Add(tGrid1_cmbox);
            input_grpbox.Controls.Add(w8_cmbox);
            input_grpbox.Controls.Add(w8_lbl);
            input_grpbox.Controls.Add(w7_cmbox);
            input_grpbox.Controls.Add(w7_lbl);
            input_grpbox.Controls.Add(w6_cmbox);
            input_grpbox.Controls.Add(w4_cmbox);
            input_grpbox.Controls.Add(w6_lbl);
            input_grpbox.Controls.Add(w4_lbl);
            input_grpbox.Controls.Add(w5_cmbox);
            input_grpbox.Controls.Add(w5_lbl);
            input_grpbox.Controls.Add(w3_cmbox);
            input_grpbox.Controls.Add(w3_lbl);
            input_grpbox.Controls.Add(tGrid10_lbl);
            input_grpbox.Controls.Add(sGrid10_browse_btn);
            input_grpbox.Controls.Add(tGrid9_lbl);
            input_grpbox.Controls.Add(w2_cmbox);
            input_grpbox.Controls.Add(tGrid8_lbl);
            input_grpbox.Controls.Add(tGrid10_cmbox);
            input_grpbox.Controls.Add(tGrid7_lbl);
            input_grpbox.Controls.Add(sGrid9_browse_btn);
            input_grpbox.Controls.Add(tGrid6_lbl);
            input_grpbox.Controls.Add(w2_lbl);
            input_grpbox.Controls.Add(tGrid5_lbl);
            input_grpbox.Controls.Add(tGrid9_cmbox);
            input_grpbox.Controls.Add(tGrid4_lbl);
            input_grpbox.Controls.Add(sGrid8_browse_btn);
            input_grpbox.Controls.Add(w1_cmbox);
            input_grpbox.Controls.Add(tGrid3_lbl);
            input_grpbox.Controls.Add(tGrid8_cmbox);
            input_grpbox.Controls.Add(tGrid2_lbl);
            input_grpbox.Controls.Add(sGrid7_browse_btn);
            input_grpbox.Controls.Add(tGrid1_lbl);
            input_grpbox.Controls.Add(sGrid6_browse_btn);
            input_grpbox.Controls.Add(tGrid7_cmbox);
            input_grpbox.Controls.Add(w1_lbl);
            input_grpbox.Controls.Add(sGrid5_browse_btn);
            input_grpbox.Controls.Add(tGrid6_cmbox);
            input_grpbox.Controls.Add(tGrid6_browse_btn);
            input_grpbox.Controls.Add(sGrid4_browse_btn);
            input_grpbox.Controls.Add(tGrid5_cmbox);
            input_grpbox.Controls.Add(tGrid1_browse_btn);
            input_grpbox.Controls.Add(sGrid3_browse_btn);
            input_grpbox.Controls.Add(tGrid4_cmbox);
            input_grpbox.Controls.Add(tGrid2_browse_btn);
            input_grpbox.Controls.Add(sGrid2_browse_btn);
            input_grpbox.Controls.Add(tGrid3_cmbox);
            input_grpbox.Controls.Add(tGrid2_cmbox);
            input_grpbox.Controls.Add(tGrid3_browse_btn);
            input_grpbox.Controls.Add(sGrid1_browse_btn);
            input_grpbox.Controls.Add(tGrid4_browse_btn);
            input_grpbox.Controls.Add(tGrid5_browse_btn);
            input_grpbox.Controls.Add(sGrid10_cmbox);
            input_grpbox.Controls.Add(tGrid7_browse_btn);
            input_grpbox.Controls.Add(sGrid10_lbl);
            input_grpbox.Controls.Add(tGrid8_browse_btn);
            input_grpbox.Controls.Add(sGrid9_cmbox);
            input_grpbox.Controls.Add(tGrid9_browse_btn);
            input_grpbox.Controls.Add(sGrid9_lbl);
            input_grpbox.Controls.Add(tGrid10_browse_btn);
            input_grpbox.Controls.Add(sGrid8_cmbox);
            input_grpbox.Controls.Add(sGrid8_lbl);
            input_grpbox.Controls.Add(sGrid1_lbl);
            input_grpbox.Controls.Add(sGrid7_cmbox);
            input_grpbox.Controls.Add(sGrid2_lbl);
            input_grpbox.Controls.Add(sGrid7_lbl);
            input_grpbox.Controls.Add(sGrid3_lbl);
            input_grpbox.Controls.Add(sGrid6_cmbox);
            input_grpbox.Controls.Add(sGrid1_cmbox);
            input_grpbox.Controls.Add(sGrid6_lbl);
            input_grpbox.Controls.Add(sGrid3_cmbox);
            input_grpbox.Controls.Add(sGrid5_cmbox);
            input_grpbox.Controls.Add(sGrid2_cmbox);
            input_grpbox.Controls.Add(sGrid5_lbl);
            input_grpbox.Controls.Add(sGrid4_lbl);
            input_grpbox.Controls.Add(sGrid4_cmbox);
            input_grpbox.Location = new Point(15, 45);
            input_grpbox.Name = "input_grpbox";
            input_grpbox.Size = new Size(824, 307);
            input_grpbox.TabIndex = 78;
            input_grpbox.TabStop = false;
            input_grpbox.Text = "Neural Network Inputs";
            // 
            // w10_cmbox
            // 
            w10_cmbox.FormattingEnabled = true;
            w10_cmbox.Location = new Point(765, 270);
            w10_cmbox.Name = "w10_cmbox";
            w10_cmbox.Size = new Size(46, 25);
            w10_cmbox.TabIndex = 103;
            // 
            // w10_lbl
            // 
            w10_lbl.AutoSize = true;
            w10_lbl.Font = new Font("Tahoma", 8.75f);
            w10_lbl.Location = new Point(669, 277);
            w10_lbl.Name = "w10_lbl";
            w10_lbl.Size = new Size(90, 18);
            w10_lbl.TabIndex = 102;
            w10_lbl.Text = "Weight #10:";
            // 
            // w9_cmbox
            // 
            w9_cmbox.FormattingEnabled = true;
            w9_cmbox.Location = new Point(765, 239);
            w9_cmbox.Name = "w9_cmbox";
            w9_cmbox.Size = new Size(46, 25);
            w9_cmbox.TabIndex = 101;
            // 
            // w9_lbl
            // 
            w9_lbl.AutoSize = true;
            w9_lbl.Font = new Font("Tahoma", 8.75f);
            w9_lbl.Location = new Point(672, 246);
            w9_lbl.Name = "w9_lbl";
            w9_lbl.Size = new Size(82, 18);
            w9_lbl.TabIndex = 100;
            w9_lbl.Text = "Weight #9:";
            // 
            // w8_cmbox
            // 
            w8_cmbox.FormattingEnabled = true;
            w8_cmbox.Location = new Point(765, 211);
            w8_cmbox.Name = "w8_cmbox";
            w8_cmbox.Size = new Size(46, 25);
            w8_cmbox.TabIndex = 99;
            // 
            // w8_lbl
            // 
            w8_lbl.AutoSize = true;
            w8_lbl.Font = new Font("Tahoma", 8.75f);
            w8_lbl.Location = new Point(672, 218);
            w8_lbl.Name = "w8_lbl";
            w8_lbl.Size = new Size(82, 18);
            w8_lbl.TabIndex = 98;
            w8_lbl.Text = "Weight #8:";
            // 
            // w7_cmbox
            // 
            w7_cmbox.FormattingEnabled = true;
            w7_cmbox.Location = new Point(765, 182);
            w7_cmbox.Name = "w7_cmbox";
            w7_cmbox.Size = new Size(46, 25);
            w7_cmbox.TabIndex = 97;
            // 
            // w7_lbl
            // 
            w7_lbl.AutoSize = true;
            w7_lbl.Font = new Font("Tahoma", 8.75f);
            w7_lbl.Location = new Point(672, 189);
            w7_lbl.Name = "w7_lbl";
            w7_lbl.Size = new Size(82, 18);
            w7_lbl.TabIndex = 96;
            w7_lbl.Text = "Weight #7:";
            // 
            // w6_cmbox
            // 
            w6_cmbox.FormattingEnabled = true;
            w6_cmbox.Location = new Point(765, 156);
            w6_cmbox.Name = "w6_cmbox";
            w6_cmbox.Size = new Size(46, 25);
            w6_cmbox.TabIndex = 95;
            // 
            // w4_cmbox
            // 
            w4_cmbox.FormattingEnabled = true;
            w4_cmbox.Location = new Point(765, 101);
            w4_cmbox.Name = "w4_cmbox";
            w4_cmbox.Size = new Size(46, 25);
            w4_cmbox.TabIndex = 95;
            // 
            // w6_lbl
            // 
            w6_lbl.AutoSize = true;
            w6_lbl.Font = new Font("Tahoma", 8.75f);
            w6_lbl.Location = new Point(672, 160);
            w6_lbl.Name = "w6_lbl";
            w6_lbl.Size = new Size(82, 18);
            w6_lbl.TabIndex = 94;
            w6_lbl.Text = "Weight #6:";
            // 
            // w4_lbl
            // 
            w4_lbl.AutoSize = true;
            w4_lbl.Font = new Font("Tahoma", 8.75f);
            w4_lbl.Location = new Point(672, 108);
            w4_lbl.Name = "w4_lbl";
            w4_lbl.Size = new Size(82, 18);
            w4_lbl.TabIndex = 94;
            w4_lbl.Text = "Weight #4:";
            // 
            // w5_cmbox
            // 
            w5_cmbox.FormattingEnabled = true;
            w5_cmbox.Location = new Point(765, 130);
            w5_cmbox.Name = "w5_cmbox";
            w5_cmbox.Size = new Size(46, 25);
            w5_cmbox.TabIndex = 93;
            // 
            // w5_lbl
            // 
            w5_lbl.AutoSize = true;
            w5_lbl.Font = new Font("Tahoma", 8.75f);
            w5_lbl.Location = new Point(672, 136);
            w5_lbl.Name = "w5_lbl";
            w5_lbl.Size = new Size(82, 18);
            w5_lbl.TabIndex = 92;
            w5_lbl.Text = "Weight #5:";
            // 
            // w3_cmbox
            // 
            w3_cmbox.FormattingEnabled = true;
            w3_cmbox.Location = new Point(765, 75);
            w3_cmbox.Name = "w3_cmbox";
            w3_cmbox.Size = new Size(46, 25);
            w3_cmbox.TabIndex = 93;
            // 
            // w3_lbl
            // 
            w3_lbl.AutoSize = true;
            w3_lbl.Font = new Font("Tahoma", 8.75f);
            w3_lbl.Location = new Point(672, 79);
            w3_lbl.Name = "w3_lbl";
            w3_lbl.Size = new Size(82, 18);
            w3_lbl.TabIndex = 92;
            w3_lbl.Text = "Weight #3:";
            // 
            // w2_cmbox
            // 
            w2_cmbox.FormattingEnabled = true;
            w2_cmbox.Location = new Point(765, 48);
            w2_cmbox.Name = "w2_cmbox";
            w2_cmbox.Size = new Size(46, 25);
            w2_cmbox.TabIndex = 91;
            // 
            // w2_lbl
            // 
            w2_lbl.AutoSize = true;
            w2_lbl.Font = new Font("Tahoma", 8.75f);
            w2_lbl.Location = new Point(672, 55);
            w2_lbl.Name = "w2_lbl";
            w2_lbl.Size = new Size(82, 18);
            w2_lbl.TabIndex = 90;
            w2_lbl.Text = "Weight #2:";
            // 
            // w1_cmbox
            // 
            w1_cmbox.FormattingEnabled = true;
            w1_cmbox.Location = new Point(765, 18);
            w1_cmbox.Name = "w1_cmbox";
            w1_cmbox.Size = new Size(46, 25);
            w1_cmbox.TabIndex = 89;
            // 
            // w1_lbl
            // 
            w1_lbl.AutoSize = true;
            w1_lbl.Font = new Font("Tahoma", 8.75f);
            w1_lbl.Location = new Point(672, 20);
            w1_lbl.Name = "w1_lbl";
            w1_lbl.Size = new Size(82, 18);
            w1_lbl.TabIndex = 88;
            w1_lbl.Text = "Weight #1:";
            // 
            // output_grpbox
            // 
            output_grpbox.Controls.Add(outDB_cmbox);
            output_grpbox.Controls.Add(outDB_browse_btn);
            output_grpbox.Controls.Add(nnSelect_cmbox);
            output_grpbox.Controls.Add(outDB);
            output_grpbox.Controls.Add(nnSelect_lbl);
            output_grpbox.Location = new Point(374, 524);
            output_grpbox.Name = "output_grpbox";
            output_grpbox.Size = new Size(354, 93);
            output_grpbox.TabIndex = 79;
            output_grpbox.TabStop = false;
            output_grpbox.Text = "Neural Network Output";
            // 
            // nnSelect_cmbox
            // 
            nnSelect_cmbox.FormattingEnabled = true;
            nnSelect_cmbox.Location = new Point(144, 27);
            nnSelect_cmbox.Name = "nnSelect_cmbox";
            nnSelect_cmbox.Size = new Size(140, 25);
            nnSelect_cmbox.TabIndex = 85;
            // 
            // nnSelect_lbl
            // 
            nnSelect_lbl.AutoSize = true;
            nnSelect_lbl.Font = new Font("Tahoma", 8.75f);
            nnSelect_lbl.Location = new Point(16, 27);
            nnSelect_lbl.Name = "nnSelect_lbl";
            nnSelect_lbl.Size = new Size(98, 18);
            nnSelect_lbl.TabIndex = 84;
            nnSelect_lbl.Text = "NN Algorithm:";
            // 
            // dataSmooth_grpbox
            // 
            dataSmooth_grpbox.Controls.Add(resSmooth_cmbox);
            dataSmooth_grpbox.Controls.Add(resSmooth_lbl);
            dataSmooth_grpbox.Controls.Add(tgtSmooth_cmbox);
            dataSmooth_grpbox.Controls.Add(tgtSmooth_lbl);
            dataSmooth_grpbox.Controls.Add(tSmooth_cmbox);
            dataSmooth_grpbox.Controls.Add(tSmooth_lbl);
            dataSmooth_grpbox.Location = new Point(343, 379);
            dataSmooth_grpbox.Name = "dataSmooth_grpbox";
            dataSmooth_grpbox.Size = new Size(494, 79);
            dataSmooth_grpbox.TabIndex = 80;
            dataSmooth_grpbox.TabStop = false;
            dataSmooth_grpbox.Text = "Data Smoothing";
            // 
            // resSmooth_cmbox
            // 
            resSmooth_cmbox.FormattingEnabled = true;
            resSmooth_cmbox.Location = new Point(425, 15);
            resSmooth_cmbox.Name = "resSmooth_cmbox";
            resSmooth_cmbox.Size = new Size(56, 25);
            resSmooth_cmbox.TabIndex = 85;
            // 
            // resSmooth_lbl
            // 
            resSmooth_lbl.AutoSize = true;
            resSmooth_lbl.Font = new Font("Tahoma", 8.75f);
            resSmooth_lbl.Location = new Point(253, 18);
            resSmooth_lbl.Name = "resSmooth_lbl";
            resSmooth_lbl.Size = new Size(155, 18);
            resSmooth_lbl.TabIndex = 84;
            resSmooth_lbl.Text = "Result Grid Smoothing:";
            // 
            // tgtSmooth_cmbox
            // 
            tgtSmooth_cmbox.FormattingEnabled = true;
            tgtSmooth_cmbox.Location = new Point(179, 47);
            tgtSmooth_cmbox.Name = "tgtSmooth_cmbox";
            tgtSmooth_cmbox.Size = new Size(56, 25);
            tgtSmooth_cmbox.TabIndex = 83;
            // 
            // tgtSmooth_lbl
            // 
            tgtSmooth_lbl.AutoSize = true;
            tgtSmooth_lbl.Font = new Font("Tahoma", 8.75f);
            tgtSmooth_lbl.Location = new Point(6, 49);
            tgtSmooth_lbl.Name = "tgtSmooth_lbl";
            tgtSmooth_lbl.Size = new Size(160, 18);
            tgtSmooth_lbl.TabIndex = 82;
            tgtSmooth_lbl.Text = "Target Grid Smoothing:";
            // 
            // tSmooth_cmbox
            // 
            tSmooth_cmbox.FormattingEnabled = true;
            tSmooth_cmbox.Location = new Point(179, 18);
            tSmooth_cmbox.Name = "tSmooth_cmbox";
            tSmooth_cmbox.Size = new Size(56, 25);
            tSmooth_cmbox.TabIndex = 81;
            // 
            // tSmooth_lbl
            // 
            tSmooth_lbl.AutoSize = true;
            tSmooth_lbl.Font = new Font("Tahoma", 8.75f);
            tSmooth_lbl.Location = new Point(6, 22);
            tSmooth_lbl.Name = "tSmooth_lbl";
            tSmooth_lbl.Size = new Size(167, 18);
            tSmooth_lbl.TabIndex = 81;
            tSmooth_lbl.Text = "Training Grid Smoothing:";
            // 
            // outFC_cmbox
            // 
            outFC_cmbox.FormattingEnabled = true;
            outFC_cmbox.Location = new Point(204, 20);
            outFC_cmbox.Name = "outFC_cmbox";
            outFC_cmbox.Size = new Size(136, 25);
            outFC_cmbox.TabIndex = 97;
            // 
            // outFC_lbl
            // 
            outFC_lbl.AutoSize = true;
            outFC_lbl.Font = new Font("Tahoma", 8.75f);
            outFC_lbl.Location = new Point(6, 27);
            outFC_lbl.Name = "outFC_lbl";
            outFC_lbl.Size = new Size(178, 18);
            outFC_lbl.TabIndex = 96;
            outFC_lbl.Text = "Output Transfer Function:";
            // 
            // instr1_lbl
            // 
            instr1_lbl.AutoSize = true;
            instr1_lbl.BackColor = Color.FromArgb(192, 255, 192);
            instr1_lbl.Font = new Font("Tahoma", 8.75f);
            instr1_lbl.Location = new Point(31, 355);
            instr1_lbl.Name = "instr1_lbl";
            instr1_lbl.Size = new Size(697, 18);
            instr1_lbl.TabIndex = 81;
            instr1_lbl.Text = "NOTE: The order of the training and simulation grids must be the same or the results will be meaningless.";
            // 
            // inTF_cmbox
            // 
            inTF_cmbox.FormattingEnabled = true;
            inTF_cmbox.Location = new Point(185, 24);
            inTF_cmbox.Name = "inTF_cmbox";
            inTF_cmbox.Size = new Size(147, 25);
            inTF_cmbox.TabIndex = 89;
            // 
            // inTF_lbl
            // 
            inTF_lbl.AutoSize = true;
            inTF_lbl.Font = new Font("Tahoma", 8.75f);
            inTF_lbl.Location = new Point(6, 24);
            inTF_lbl.Name = "inTF_lbl";
            inTF_lbl.Size = new Size(168, 18);
            inTF_lbl.TabIndex = 88;
            inTF_lbl.Text = "Input Transfer Function:";
            // 
            // outTF_cmbox
            // 
            outTF_cmbox.FormattingEnabled = true;
            outTF_cmbox.Location = new Point(185, 55);
            outTF_cmbox.Name = "outTF_cmbox";
            outTF_cmbox.Size = new Size(147, 25);
            outTF_cmbox.TabIndex = 91;
            // 
            // outTF_lbl
            // 
            outTF_lbl.AutoSize = true;
            outTF_lbl.Font = new Font("Tahoma", 8.75f);
            outTF_lbl.Location = new Point(1, 50);
            outTF_lbl.Name = "outTF_lbl";
            outTF_lbl.Size = new Size(178, 18);
            outTF_lbl.TabIndex = 90;
            outTF_lbl.Text = "Output Transfer Function:";
            // 
            // sseGoal_lbl
            // 
            sseGoal_lbl.AutoSize = true;
            sseGoal_lbl.Font = new Font("Tahoma", 8.75f);
            sseGoal_lbl.Location = new Point(6, 110);
            sseGoal_lbl.Name = "sseGoal_lbl";
            sseGoal_lbl.Size = new Size(182, 18);
            sseGoal_lbl.TabIndex = 94;
            sseGoal_lbl.Text = "Acceptable Error (0<e<1):";
            // 
            // maxEpoch_lbl
            // 
            maxEpoch_lbl.AutoSize = true;
            maxEpoch_lbl.Font = new Font("Tahoma", 8.75f);
            maxEpoch_lbl.Location = new Point(21, 84);
            maxEpoch_lbl.Name = "maxEpoch_lbl";
            maxEpoch_lbl.Size = new Size(153, 18);
            maxEpoch_lbl.TabIndex = 92;
            maxEpoch_lbl.Text = "Max. Training Epochs:";
            // 
            // lmnn_grpbox
            // 
            lmnn_grpbox.Controls.Add(sseGoal_lbl);
            lmnn_grpbox.Controls.Add(sseGoal_txtbox);
            lmnn_grpbox.Controls.Add(maxEpoch_lbl);
            lmnn_grpbox.Controls.Add(maxEpoch_txtbox);
            lmnn_grpbox.Controls.Add(outTF_cmbox);
            lmnn_grpbox.Controls.Add(inTF_lbl);
            lmnn_grpbox.Controls.Add(outTF_lbl);
            lmnn_grpbox.Controls.Add(inTF_cmbox);
            lmnn_grpbox.Location = new Point(12, 467);
            lmnn_grpbox.Name = "lmnn_grpbox";
            lmnn_grpbox.Size = new Size(352, 147);
            lmnn_grpbox.TabIndex = 98;
            lmnn_grpbox.TabStop = false;
            lmnn_grpbox.Text = "LM Neural Network Tuning Controls";
            // 
            // sseGoal_txtbox
            // 
            sseGoal_txtbox.HideSelection = false;
            sseGoal_txtbox.Location = new Point(202, 116);
            sseGoal_txtbox.Name = "sseGoal_txtbox";
            sseGoal_txtbox.Size = new Size(70, 24);
            sseGoal_txtbox.TabIndex = 102;
            // 
            // maxEpoch_txtbox
            // 
            maxEpoch_txtbox.Location = new Point(202, 86);
            maxEpoch_txtbox.Name = "maxEpoch_txtbox";
            maxEpoch_txtbox.Size = new Size(70, 24);
            maxEpoch_txtbox.TabIndex = 101;
            // 
            // fcnn_grpbox
            // 
            fcnn_grpbox.Controls.Add(outFC_cmbox);
            fcnn_grpbox.Controls.Add(outFC_lbl);
            fcnn_grpbox.Location = new Point(374, 467);
            fcnn_grpbox.Name = "fcnn_grpbox";
            fcnn_grpbox.Size = new Size(354, 51);
            fcnn_grpbox.TabIndex = 99;
            fcnn_grpbox.TabStop = false;
            fcnn_grpbox.Text = "FC Neural Network Tuning Controls:";
            // 
            // target_areas_grpbx
            // 
            target_areas_grpbx.Controls.Add(targetGrid_lbl);
            target_areas_grpbx.Controls.Add(targetGrid_cmbox);
            target_areas_grpbx.Controls.Add(targetGrid_browse_btn);
            target_areas_grpbx.Location = new Point(12, 384);
            target_areas_grpbx.Name = "target_areas_grpbx";
            target_areas_grpbx.Size = new Size(311, 67);
            target_areas_grpbx.TabIndex = 100;
            target_areas_grpbx.TabStop = false;
            target_areas_grpbx.Text = "Target Areas Definition Grid:";
            // 
            // input_grids_dir_lbl
            // 
            input_grids_dir_lbl.AutoSize = true;
            input_grids_dir_lbl.BackColor = Color.FromArgb(192, 255, 192);
            input_grids_dir_lbl.Location = new Point(13, 17);
            input_grids_dir_lbl.Name = "input_grids_dir_lbl";
            input_grids_dir_lbl.Size = new Size(157, 17);
            input_grids_dir_lbl.TabIndex = 101;
            input_grids_dir_lbl.Text = "Directory of Input Grids:";
            // 
            // folderBrowserDialog
            // 
            folderBrowserDialog.Description = "Browse for the directory of Train/Simulation/Targets Grids";
            folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // dir_inputs_selected_lbl
            // 
            dir_inputs_selected_lbl.AutoSize = true;
            dir_inputs_selected_lbl.BackColor = Color.White;
            dir_inputs_selected_lbl.Location = new Point(211, 17);
            dir_inputs_selected_lbl.Name = "dir_inputs_selected_lbl";
            dir_inputs_selected_lbl.Size = new Size(30, 17);
            dir_inputs_selected_lbl.TabIndex = 104;
            dir_inputs_selected_lbl.Text = "c:\\\\";
            // 
            // nn_predtar
            // 
            this.ClientSize = new Size(849, 632);
            this.Controls.Add(dir_inputs_selected_lbl);
            this.Controls.Add(input_grids_dir_lbl);
            this.Controls.Add(target_areas_grpbx);
            this.Controls.Add(dataSmooth_grpbox);
            this.Controls.Add(instr1_lbl);
            this.Controls.Add(Cancel_btn);
            this.Controls.Add(OK_btn);
            this.Controls.Add(input_grpbox);
            this.Controls.Add(output_grpbox);
            this.Controls.Add(lmnn_grpbox);
            this.Controls.Add(fcnn_grpbox);
            this.Name = "nn_predtar";
            this.Text = "OBTAVEX Predictive Targeting Neural Network GX";
            input_grpbox.ResumeLayout(false);
            input_grpbox.PerformLayout();
            output_grpbox.ResumeLayout(false);
            output_grpbox.PerformLayout();
            dataSmooth_grpbox.ResumeLayout(false);
            dataSmooth_grpbox.PerformLayout();
            lmnn_grpbox.ResumeLayout(false);
            lmnn_grpbox.PerformLayout();
            fcnn_grpbox.ResumeLayout(false);
            fcnn_grpbox.PerformLayout();
            target_areas_grpbx.ResumeLayout(false);
            target_areas_grpbx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
