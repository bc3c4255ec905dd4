/*
 * Runs a dialog that takes an input grid, an output grid path, a ridge width and a threshold,
 * calls the native routine nonMaxThresholdGX to write the output grid, and adds that grid to the
 * project. Run loads the last settings from the NMSTHRESH section through InitializeForm, shows
 * the dialog only in interactive mode, and on OK calls Execute. Execute validates the entries,
 * saves them back, converts a width given in meters into cells and makes the native call. The
 * fields cellScale and minWinSize are shared state: updateCellSize sets them when the input path
 * changes, and the unit handlers and radius_Leave use them to convert and cap the width. Grid
 * statistics fill the labels and set the threshold range, but only after the handle-taking
 * constructor has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.Runtime.InteropServices;


namespace GridAnalysis
{
    public class AmpThresh : BaseForm
    {
        /// <summary>
        /// Whole meters per grid cell, taken from the input grid's cell width; it stays 1 until a
        /// grid is read, so every meter-to-cell conversion leaves the value unchanged before then.
        /// </summary>
        int cellScale = 1;
        /// <summary>
        /// Smaller of the input grid's column and row counts, which caps the ridge width; it is 10
        /// until a grid is read.
        /// </summary>
        int minWinSize = 10;
        /// <summary>
        /// Handle given to the base form and passed unchanged as the first argument of the native
        /// call; it stays zero with the parameterless constructor.
        /// </summary>
        IntPtr ipGeo = IntPtr.Zero;
        /// <summary>
        /// Gate read by advancedStats_Check so that statistics are never computed while the form is
        /// still being built.
        /// </summary>
        bool loaded = false;

        private System.ComponentModel.IContainer components = null;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl outputFileControl;
        private FileEditControl inputFileControl;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.Label inputLabel;
        private EditIntControl radius;
        private System.Windows.Forms.Label label1;
        private GroupBoxControl NMSGroup;
        private GroupBoxControl threshGroup;
        private EditRealControl thresh;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl cellScaleString;
        private AdvancedButtonControl advancedButtonControl1;
        private LabelControl maxStat;
        private LabelControl stdStat;
        private LabelControl minStat;
        private LabelControl meanStat;
        private LabelControl stdLab;
        private LabelControl maxLab;
        private LabelControl minLab;
        private LabelControl meanLab;
        private LabelControl gridStats;


        /// <summary>
        /// Native entry point used by Execute; a return of 0 counts as success, -2 and -10 each get
        /// their own message, and any other value only re-adds a partial output if one exists.
        /// </summary>
        [DllImport("GARDERAGridAnalysisCore.dll", EntryPoint = "nonMaxThresholdGX", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 nonMaxThresholdGX(IntPtr GXPtr, String inputPath, String outputPath, Double radius, Double threshold);



        public AmpThresh()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The handle is stored before InitializeComponent runs, so any native call made later has
        /// it.
        /// </summary>
        public AmpThresh(IntPtr pGeo)
            : base(pGeo)
        {
            ipGeo = pGeo;
            InitializeComponent();
            // Handlers are attached only in this constructor, so a dialog built without a handle
            // has no unit conversion or statistics.
            this.inputFileControl.TextChanged += new EventHandler(this.inputFileControl_TextChanged);
            this.radius.Leave += new EventHandler(this.radius_Leave);
            this.cells.CheckedChanged += new EventHandler(this.cells_CheckedChanged);
            this.meters.CheckedChanged += new EventHandler(this.meters_CheckedChanged);
            this.Resize += new EventHandler(this.advancedStats_Check);
            // Handlers run during InitializeComponent, before this flag is set, must not compute
            // statistics.
            loaded = true;
        }
        /// <summary>
        /// Releases the designer's component container along with the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the radius starts at 3 in cell mode, and the threshold starts at 0.1
        /// within 0 to 100000 until statistics replace that range. The button panel ends at y 181,
        /// so the statistic labels at y 191 and 209 sit below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelButtons = new PanelControl();
            this.advancedButtonControl1 = new AdvancedButtonControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.outputFileControl = new FileEditControl();
            this.inputFileControl = new FileEditControl();
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.radius = new EditIntControl();
            this.label1 = new System.Windows.Forms.Label();
            this.NMSGroup = new GroupBoxControl();
            this.meters = new RadioButtonControl();
            this.cells = new RadioButtonControl();
            this.threshGroup = new GroupBoxControl();
            this.thresh = new EditRealControl();
            this.cellScaleString = new LabelControl();
            this.maxStat = new LabelControl();
            this.stdStat = new LabelControl();
            this.minStat = new LabelControl();
            this.meanStat = new LabelControl();
            this.stdLab = new LabelControl();
            this.maxLab = new LabelControl();
            this.minLab = new LabelControl();
            this.meanLab = new LabelControl();
            this.gridStats = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.NMSGroup.SuspendLayout();
            this.threshGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 134);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(352, 47);
            this.m_panelButtons.TabIndex = 4;
            // 
            // advancedButtonControl1
            // 
            this.advancedButtonControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.advancedButtonControl1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedButtonControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.advancedButtonControl1.Location = new System.Drawing.Point(14, 12);
            this.advancedButtonControl1.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            this.advancedButtonControl1.Size = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.TabIndex = 0;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(178, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = "&Apply";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(257, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
            this.outputFileControl.FileMustExist = FileMustExistEnum.No;
            this.outputFileControl.FileOpenSave = FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new FileFilters[] {
        FileFilters.All};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(154, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(187, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = FileMustExistEnum.Yes;
            this.inputFileControl.Filters = new FileFilters[] {
        FileFilters.All};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(154, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(187, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(11, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(20, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // radius
            // 
            this.radius.DefaultValue = 3;
            this.radius.ErrorProviderBuddy = null;
            this.radius.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radius.Location = new System.Drawing.Point(16, 20);
            this.radius.MaximumLength = 32767;
            this.radius.MaximumValue = 999999999;
            this.radius.MaximumValueInclusive = true;
            this.radius.MinimumValue = -2147483647;
            this.radius.MinimumValueInclusive = false;
            this.radius.Name = "radius";
            this.radius.Size = new System.Drawing.Size(70, 21);
            this.radius.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Value";
            // 
            // NMSGroup
            // 
            this.NMSGroup.Controls.Add(this.meters);
            this.NMSGroup.Controls.Add(this.cells);
            this.NMSGroup.Controls.Add(this.radius);
            this.NMSGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NMSGroup.Location = new System.Drawing.Point(12, 82);
            this.NMSGroup.Name = "NMSGroup";
            this.NMSGroup.Size = new System.Drawing.Size(201, 49);
            this.NMSGroup.TabIndex = 2;
            this.NMSGroup.TabStop = false;
            this.NMSGroup.Text = "Output Ridge Width";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(139, 20);
            this.meters.MaximumSize = new System.Drawing.Size(0, 0);
            this.meters.MinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Size = new System.Drawing.Size(58, 17);
            this.meters.TabIndex = 2;
            this.meters.Text = "meters";
            // 
            // cells
            // 
            this.cells.AutoSize = true;
            this.cells.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cells.Checked = true;
            this.cells.EnumValue = -2147483647;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(93, 20);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            // 
            // threshGroup
            // 
            this.threshGroup.Controls.Add(this.thresh);
            this.threshGroup.Controls.Add(this.label1);
            this.threshGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.threshGroup.Location = new System.Drawing.Point(219, 82);
            this.threshGroup.Name = "threshGroup";
            this.threshGroup.Size = new System.Drawing.Size(123, 49);
            this.threshGroup.TabIndex = 3;
            this.threshGroup.TabStop = false;
            this.threshGroup.Text = "Threshold";
            // 
            // thresh
            // 
            this.thresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.thresh.ButtonImage = null;
            this.thresh.DefaultValue = 0.1D;
            this.thresh.ErrorProviderBuddy = null;
            this.thresh.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.thresh.Location = new System.Drawing.Point(53, 20);
            this.thresh.MaximumLength = 32767;
            this.thresh.MaximumValue = 100000D;
            this.thresh.MinimumValue = 0D;
            this.thresh.Name = "thresh";
            this.thresh.Size = new System.Drawing.Size(57, 21);
            this.thresh.TabIndex = 0;
            this.thresh.Units = "";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(11, 62);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 82;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // maxStat
            // 
            this.maxStat.BuddyControl = null;
            this.maxStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxStat.Location = new System.Drawing.Point(289, 191);
            this.maxStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.maxStat.Name = "maxStat";
            this.maxStat.Size = new System.Drawing.Size(14, 14);
            this.maxStat.TabIndex = 143;
            this.maxStat.Text = "0";
            // 
            // stdStat
            // 
            this.stdStat.BuddyControl = null;
            this.stdStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stdStat.Location = new System.Drawing.Point(289, 209);
            this.stdStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.stdStat.Name = "stdStat";
            this.stdStat.Size = new System.Drawing.Size(14, 14);
            this.stdStat.TabIndex = 142;
            this.stdStat.Text = "0";
            // 
            // minStat
            // 
            this.minStat.BuddyControl = null;
            this.minStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minStat.Location = new System.Drawing.Point(167, 191);
            this.minStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.minStat.Name = "minStat";
            this.minStat.Size = new System.Drawing.Size(14, 14);
            this.minStat.TabIndex = 141;
            this.minStat.Text = "0";
            // 
            // meanStat
            // 
            this.meanStat.BuddyControl = null;
            this.meanStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanStat.Location = new System.Drawing.Point(167, 209);
            this.meanStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.meanStat.Name = "meanStat";
            this.meanStat.Size = new System.Drawing.Size(14, 14);
            this.meanStat.TabIndex = 140;
            this.meanStat.Text = "0";
            // 
            // stdLab
            // 
            this.stdLab.BuddyControl = null;
            this.stdLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stdLab.Location = new System.Drawing.Point(231, 209);
            this.stdLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.stdLab.Name = "stdLab";
            this.stdLab.Size = new System.Drawing.Size(55, 14);
            this.stdLab.TabIndex = 139;
            this.stdLab.Text = "[stdDev]";
            // 
            // maxLab
            // 
            this.maxLab.BuddyControl = null;
            this.maxLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxLab.Location = new System.Drawing.Point(231, 191);
            this.maxLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.maxLab.Name = "maxLab";
            this.maxLab.Size = new System.Drawing.Size(39, 14);
            this.maxLab.TabIndex = 138;
            this.maxLab.Text = "[max]";
            // 
            // minLab
            // 
            this.minLab.BuddyControl = null;
            this.minLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minLab.Location = new System.Drawing.Point(118, 191);
            this.minLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.minLab.Name = "minLab";
            this.minLab.Size = new System.Drawing.Size(36, 14);
            this.minLab.TabIndex = 137;
            this.minLab.Text = "[min]";
            // 
            // meanLab
            // 
            this.meanLab.BuddyControl = null;
            this.meanLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanLab.Location = new System.Drawing.Point(118, 209);
            this.meanLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.meanLab.Name = "meanLab";
            this.meanLab.Size = new System.Drawing.Size(47, 14);
            this.meanLab.TabIndex = 136;
            this.meanLab.Text = "[mean]";
            // 
            // gridStats
            // 
            this.gridStats.BuddyControl = null;
            this.gridStats.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridStats.Location = new System.Drawing.Point(14, 191);
            this.gridStats.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.gridStats.Name = "gridStats";
            this.gridStats.Size = new System.Drawing.Size(84, 14);
            this.gridStats.TabIndex = 4;
            this.gridStats.Text = "Grid Statistics:";
            // 
            // AmpThresh
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 232);
            this.Controls.Add(this.maxStat);
            this.Controls.Add(this.stdStat);
            this.Controls.Add(this.minStat);
            this.Controls.Add(this.meanStat);
            this.Controls.Add(this.stdLab);
            this.Controls.Add(this.maxLab);
            this.Controls.Add(this.minLab);
            this.Controls.Add(this.meanLab);
            this.Controls.Add(this.gridStats);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.threshGroup);
            this.Controls.Add(this.NMSGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "AmpThresh";
            this.Text = "Amplitude Thresholding";
            this.m_panelButtons.ResumeLayout(false);
            this.NMSGroup.ResumeLayout(false);
            this.NMSGroup.PerformLayout();
            this.threshGroup.ResumeLayout(false);
            this.threshGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region ExecuteInitialization

        /// <summary>
        /// Restores the values that Execute saved under NMSTHRESH; entries that were never stored
        /// leave the designer defaults in place.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
            String sVal = "";

            // The same string is passed by reference for both paths and is overwritten by each
            // read.
            CSYS.GtString("NMSTHRESH", "INPUTFILE", ref sVal);
            inputFileControl.SetFilePath(sVal);
            CSYS.GtString("NMSTHRESH", "OUTPUTFILE", ref sVal);
            outputFileControl.SetFilePath(sVal);
            int radiusVal = CSYS.iGetInt("NMSTHRESH", "RADIUS");
            double threshVal = CSYS.rGetReal("NMSTHRESH", "THRESH");
            int modeVal = CSYS.iGetInt("NMSTHRESH", "CELLMODE");


            // The settings store returns this value when no entry exists; in that case the control
            // keeps its designer default.
            if (modeVal != CSYS.iDUMMY)
            {
                // Execute writes 1 for cells and 0 for meters, so any value other than 1 selects
                // meters. The mode is set before the radius, so the radius the handlers convert is
                // the default, which the stored value then overwrites.
                if (modeVal == 1)
                    cells.Checked = true;
                else
                    meters.Checked = true;
            }
            if (radiusVal != CSYS.iDUMMY)
            {
                // The radius was saved as entered, in the units of the saved mode, so it needs no
                // conversion here.
                radius.SetValue(radiusVal);
            }
            // Missing real entries come back as this value, so it is skipped for the same reason.
            if (threshVal != CSYS.rDUMMY)
            {
                thresh.SetValue(threshVal);
            }
            
           
        }

        /// <summary>
        /// Adds no checks of its own; strINIError is filled only by the base validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOk = false;

            }

            return bOk;
        }
        #endregion
        #region ExecuteRun

        /// <summary>
        /// Script entry point that initialises the form, optionally shows it and then runs the
        /// operation.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult result = DialogResult.OK;
            try
            {

                InitializeForm();

                // In non-interactive mode the dialog is not shown and the stored settings are used
                // directly.
                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();

            }
            catch (System.ApplicationException appException)
            {
                // An application exception with an empty message is treated as a quiet cancel.
                if (appException.Message.Length > 0)
                    CSYS.Abort(appException.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (System.Exception except)
            {
                // Any other exception during setup aborts, with the form name and the exception
                // text in the message.
                CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + except.Message + ")");
            }

            // Execution runs either after OK is pressed or directly when the session is not
            // interactive.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    // Exceptions with an empty message are swallowed, so the run ends without a
                    // message.
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Does the actual work after the dialog is accepted; it reads values from the controls, so
        /// InitializeForm must have filled them first.
        /// </summary>
        private void Execute()
        {

            String strINIError = String.Empty;
            if (!bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            String inputPath = inputFileControl.strFilePath();
            String outputPath = outputFileControl.strFilePath();
            String threshOutputPath = outputPath;
            String justLayer = "";
            String skelLayer = "";

            // Read before the unit conversion, so the saved radius is the value in the units the
            // user chose.
            int radiusVal = radius.iGetValue();
            double threshVal = thresh.dGetValue();

            // Save the dialog box entries
            CSYS.SetString("NMSTHRESH", "INPUTFILE", inputPath);
            CSYS.SetString("NMSTHRESH", "OUTPUTFILE", outputPath);
            
            CSYS.SetInt("NMSTHRESH", "RADIUS", radiusVal);
            CSYS.SetReal("NMSTHRESH", "THRESH", threshVal);
            // Paired with the check in InitializeForm, which treats 1 as cell mode.
            CSYS.SetInt("NMSTHRESH", "CELLMODE", cells.Checked ? 1 : 0);

            if (meters.Checked)
            {
                // The ridge width is stored as entered, then converted to cells for the native
                // call; integer division truncates, e.g. 25 m at a cell size of 10 gives 2 cells.
                radiusVal /= this.cellScale;
            }



            // Builds the name of a companion output by inserting "_SKEL" after the layer name and
            // switching the extension to gdb; it is only stored under THINNINGGX for another tool
            // to read.
            CSTR.IFileNamePart(threshOutputPath, ref justLayer, 0);
            skelLayer = justLayer + "_SKEL";
            CSTR.IReplaceMatchString(ref threshOutputPath, justLayer,skelLayer);
            CSTR.IFileExt(threshOutputPath, "gdb", ref threshOutputPath, 1);
            CSTR.IFileNamePart(threshOutputPath, ref threshOutputPath, 6);


            // The thinning settings take this tool's output as their input, so that tool can start
            // from the grid produced here.
            CSYS.SetString("THINNINGGX", "INPUTFILE", outputPath);
            CSYS.SetString("THINNINGGX", "OUTPUTFILE", threshOutputPath);






            // The output document is removed from the project before the native call writes to the
            // same path.
            CPROJ.iRemoveDocument(outputPath); // remove the output from the project
            
            // The integer cell count becomes the Double radius argument; for example, 30 m at a
            // cell size of 10 is passed as 3.0.
            int success = nonMaxThresholdGX(ipGeo, inputPath, outputPath, radiusVal, threshVal);
            
            // On success, the output is added to the project with a last argument of 1; on
            // failure, any partial file is added with 0.
            if (success == 0)
            {
                // A nonzero return from adding the document counts as a failure here, and the
                // message is shown.
                bool addToMap = CPROJ.iAddDocument(outputPath, "Grid", 1) != 0;
                if (addToMap)
                {
                    CSYS.DisplayMessage("Unable to add output grid to project", outputPath);
                    return;
                }
            }
            else
            {
                // After a failed run, any partial output that exists is still added to the
                // project.
                if (CSYS.iFileExist(outputPath) == 1)
                    CPROJ.iAddDocument(outputPath, "Grid", 0);

                // A return of -2 means the output held only dummy values, and the message suggests
                // a lower threshold.
                if(success == -2) // dummy-valued output
                    CSYS.DisplayMessage("Dummy-valued output", "The output grid contained only dummy values. Consider reducing the threshold value and try again.");
                // A return of -10 reports that the grid is too large for the memory available.
                if(success == -10) // out of memory
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \n" + 
                                        "A potential solution is to sub-divide the dataset into smaller regions\n" + 
                                        "or reduce the resolution.");
            }

        }





        #endregion
        #region ExecuteModalOKCancel
        /// <summary>
        /// The OK button's designer result is OK, so the dialog closes unless validation or an
        /// exception resets the result to None.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving the result as None keeps the dialog open when validation fails.
                if (!base.bValidateDialog())
                    DialogResult = System.Windows.Forms.DialogResult.None;
            }
            catch (Exception exception)
            {
                // The exception is shown in a box, and errors pending with the platform are then
                // cleared so that they are not reported twice.
                if (exception.Message.Length > 0)
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // any error has been reported
                CSYS.iClearErrAP();

                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion

        #region ExecuteModal100Help
        /// <summary>
        /// Opens the help page for this tool from the compiled help file at a relative path.
        /// </summary>
        protected override void ShowHelp()
        {
            Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "AmpThresholding.html");
        }
        #endregion
    
        /// <summary>
        /// The cell size is updated first, so that snapping the width and reading the statistics
        /// both use the new grid's scale.
        /// </summary>
        private void inputFileControl_TextChanged(object sender, System.EventArgs e)
        {
            this.updateCellSize();
            // A new input grid changes the cell scale, so the meter value is snapped again and the
            // statistics are reloaded.
            this.radius_Leave(null, null);
            this.advancedStats_Check(null, null);
        }

        /// <summary>
        /// Checking one radio button unchecks the other, so only the handler for the newly checked
        /// unit does any conversion.
        /// </summary>
        private void cells_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cells.Checked == true)
            {
                // Converts the displayed width back from meters to cells; the integer division
                // drops any remainder, so switching units back and forth can shrink the value.
                this.radius.SetValue(this.radius.iGetValue() / this.cellScale);
                // In cell mode the width may not exceed the smaller grid dimension, which is read
                // from the input grid when one is loaded and is 10 before that.
                this.radius.MaximumValue = this.minWinSize;
            }
        }

        private void meters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.meters.Checked == true)
            {
                // Converts cells to meters; for example, 3 cells at a cell size of 10 becomes 30.
                this.radius.SetValue(this.radius.iGetValue() * this.cellScale);
                // Same limit as in cell mode, expressed in meters at the current cell scale.
                this.radius.MaximumValue = this.cellScale * (this.minWinSize);
            }
        }

        /// <summary>
        /// Fires when focus leaves the width box, and is also called directly with null arguments
        /// after the input grid changes.
        /// </summary>
        private void radius_Leave(object sender, System.EventArgs e)
        {
            if (this.meters.Checked == true)
            {
                int val = this.radius.iGetValue();
                // Rounds the meter value to the nearest whole number of cells, with an exact half
                // rounding down: at cell size 10, 26 becomes 30, 25 becomes 20 and 24 becomes 20.
                int smallest = val / cellScale;
                if (val % cellScale > cellScale / 2)
                    smallest += 1;
                this.radius.SetValue(smallest * this.cellScale);

            }
        }

        /// <summary>
        /// Returns without any change when the input path does not name an existing file, so the
        /// previous scale and limit stay in force.
        /// </summary>
        private void updateCellSize()
        {
            CIMG ImgClass = null;
            if (CSYS.iFileExist(inputFileControl.strFilePath()) == 1)
                ImgClass = CIMG.CreateFile(5, inputFileControl.strFilePath(), 0);
            else
                return;

            // Cell width and height are read separately, so the two can be compared before the
            // width is chosen.
            double dcellX = ImgClass.rQuery(Constant.IMG_QUERY_rDX);

            double dcellY = ImgClass.rQuery(Constant.IMG_QUERY_rDY);

            // For a grid of 400 columns by 250 rows, the width is capped at 250 cells.
            minWinSize = Math.Min(ImgClass.iNX(), ImgClass.iNY());
            if (dcellX != dcellY)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");

            }

            // The cell scale is held as an integer of at least 1, so a cell width below 1 becomes
            // 1 and 12.7 becomes 12; this keeps the divisions and modulo in the radius handlers
            // from dividing by zero.
            this.cellScale = Math.Max(1, (int)dcellX);

            this.cellScaleString.Text = "Grid Cell Scale (1 cell : " + this.cellScale + " meters)";

            // With 250 as the smaller dimension and a cell size of 10, the cap is 250 in cell mode
            // and 2500 in meter mode.
            int conversion = this.cells.Checked ? 1 : this.cellScale;
            // Keeps the radius limit in the units currently selected, so it matches what the user
            // types.
            this.radius.MaximumValue = conversion * minWinSize;

            ImgClass.Dispose();
        }

        /// <summary>
        /// Runs when the input changes and on every resize, so expanding the dialog reads the
        /// statistics on demand.
        /// </summary>
        private void advancedStats_Check(object sender, System.EventArgs e)
        {
            if (this.loaded == true)
            {
                // Statistics are only computed while the dialog is tall enough to show them, which
                // avoids reading the grid while the advanced section is collapsed.
                if (this.Height > 250 && CSYS.iFileExist(this.inputFileControl.strFilePath()) == 1)
                {
                    int n = 0, m = 0;
                    double min = 0.0, max = 0.0, mean = 0.0, stdDev = 0.0;
                    string file = this.inputFileControl.strFilePath();
                    // Fills the counts and the statistics through reference arguments; only the
                    // four statistics are shown.
                    CIMU.GridStatExt(file, 1, ref n, ref m, ref min, ref max, ref mean, ref stdDev);

                    // Each value is shown to two decimals; for example, 3.14159 appears as 3.14.
                    this.minStat.Text = String.Format("{0:0.00}", min);
                    this.maxStat.Text = String.Format("{0:0.00}", max);
                    this.meanStat.Text = String.Format("{0:0.00}", mean);
                    this.stdStat.Text = String.Format("{0:0.00}", stdDev);

                    // The threshold range follows the input grid, so a threshold outside the data
                    // range fails validation.
                    this.thresh.MinimumValue = min;
                    this.thresh.MaximumValue = max;
                    

                }
            }
        }



    }
}
