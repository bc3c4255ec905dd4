using System;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.DotNetTools;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MathExpressionBuilder
{
  /// <summary>
  /// The Math Expression Builder can be used to build Math expressions that can be utilized in dialogs.
  /// </summary>
  public partial class MathExpressionBuilder : BaseForm
  {
    /// <summary>
    /// Designer-built layout; most button captions and positions come from the resource file, so
    /// edit them there rather than here.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MathExpressionBuilder));
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.btnApply = new System.Windows.Forms.Button();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.btnClear = new System.Windows.Forms.Button();
      this.tpSpecial = new System.Windows.Forms.TabPage();
      this.label2 = new System.Windows.Forms.Label();
      this.btnRandBetween = new System.Windows.Forms.Button();
      this.btnAbs = new System.Windows.Forms.Button();
      this.btnRound = new System.Windows.Forms.Button();
      this.btnDiv = new System.Windows.Forms.Button();
      this.btnSign = new System.Windows.Forms.Button();
      this.btnMin = new System.Windows.Forms.Button();
      this.btnMax = new System.Windows.Forms.Button();
      this.btnFloor = new System.Windows.Forms.Button();
      this.btnCeil = new System.Windows.Forms.Button();
      this.btnClip = new System.Windows.Forms.Button();
      this.btnWindow = new System.Windows.Forms.Button();
      this.lbMathFunctions = new System.Windows.Forms.Label();
      this.lbData = new System.Windows.Forms.Label();
      this.btnLog10 = new System.Windows.Forms.Button();
      this.btnLog = new System.Windows.Forms.Button();
      this.btnExp10 = new System.Windows.Forms.Button();
      this.btnExp = new System.Windows.Forms.Button();
      this.tpStandard = new System.Windows.Forms.TabPage();
      this.btnNot = new System.Windows.Forms.Button();
      this.btnTrueFalse1 = new System.Windows.Forms.Button();
      this.btnOr = new System.Windows.Forms.Button();
      this.btnGreaterThanOrEqualTo = new System.Windows.Forms.Button();
      this.btnEqualTo = new System.Windows.Forms.Button();
      this.btnNotEqualTo = new System.Windows.Forms.Button();
      this.btnAnd = new System.Windows.Forms.Button();
      this.btnLessThan = new System.Windows.Forms.Button();
      this.btnLessThanOrEqualTo = new System.Windows.Forms.Button();
      this.btnGreaterThan = new System.Windows.Forms.Button();
      this.lbOperators = new System.Windows.Forms.Label();
      this.lbLogarithmic = new System.Windows.Forms.Label();
      this.lbExponential = new System.Windows.Forms.Label();
      this.lbConditionalStatement = new System.Windows.Forms.Label();
      this.btnAddVar = new System.Windows.Forms.Button();
      this.btnE = new System.Windows.Forms.Button();
      this.btnPi = new System.Windows.Forms.Button();
      this.btnSqrt = new System.Windows.Forms.Button();
      this.btnExponent = new System.Windows.Forms.Button();
      this.btnCloseParentheses = new System.Windows.Forms.Button();
      this.btnMinus = new System.Windows.Forms.Button();
      this.btnDivision = new System.Windows.Forms.Button();
      this.btnMultiplication = new System.Windows.Forms.Button();
      this.btnModularDivision = new System.Windows.Forms.Button();
      this.btnPlus = new System.Windows.Forms.Button();
      this.btnOpenParentheses = new System.Windows.Forms.Button();
      this.tcMathButtons = new System.Windows.Forms.TabControl();
      this.tpString = new System.Windows.Forms.TabPage();
      this.btnStrNICmp = new System.Windows.Forms.Button();
      this.btnStrICmp = new System.Windows.Forms.Button();
      this.btnStrNCmp = new System.Windows.Forms.Button();
      this.btnStrCmp = new System.Windows.Forms.Button();
      this.btnCatStr = new System.Windows.Forms.Button();
      this.btnFindstr = new System.Windows.Forms.Button();
      this.btnSubstr = new System.Windows.Forms.Button();
      this.btnStrlen = new System.Windows.Forms.Button();
      this.lbStringManipulationAndQuery = new System.Windows.Forms.Label();
      this.tpTrig = new System.Windows.Forms.TabPage();
      this.rbRadians = new System.Windows.Forms.RadioButton();
      this.rbDegrees = new System.Windows.Forms.RadioButton();
      this.btnTanh = new System.Windows.Forms.Button();
      this.btnTan = new System.Windows.Forms.Button();
      this.btnSinh = new System.Windows.Forms.Button();
      this.btnSin = new System.Windows.Forms.Button();
      this.btnCosh = new System.Windows.Forms.Button();
      this.btnCos = new System.Windows.Forms.Button();
      this.btnAtan = new System.Windows.Forms.Button();
      this.btnAsin = new System.Windows.Forms.Button();
      this.btnAcos = new System.Windows.Forms.Button();
      this.lbTrigonometric = new System.Windows.Forms.Label();
      this.lbInverse = new System.Windows.Forms.Label();
      this.lbHyperbolic = new System.Windows.Forms.Label();
      this.tpStats = new System.Windows.Forms.TabPage();
      this.btnStGeoMean = new System.Windows.Forms.Button();
      this.btnStCountPos = new System.Windows.Forms.Button();
      this.btnStCountZero = new System.Windows.Forms.Button();
      this.labelChannelStatsOpt = new Ixritra.GX.Controls.LabelControl();
      this.cmbChannelStats = new Ixritra.GX.Controls.ComboBoxControl();
      this.label4 = new System.Windows.Forms.Label();
      this.btnStSum4 = new System.Windows.Forms.Button();
      this.btnStSum3 = new System.Windows.Forms.Button();
      this.btnStMean = new System.Windows.Forms.Button();
      this.btnStMax = new System.Windows.Forms.Button();
      this.btnStSum2 = new System.Windows.Forms.Button();
      this.btnStSum = new System.Windows.Forms.Button();
      this.btnStMinPos = new System.Windows.Forms.Button();
      this.btnStMin = new System.Windows.Forms.Button();
      this.btnStCount = new System.Windows.Forms.Button();
      this.btnStCountDum = new System.Windows.Forms.Button();
      this.btnStStdErr = new System.Windows.Forms.Button();
      this.btnStStdDev = new System.Windows.Forms.Button();
      this.btnStVariance = new System.Windows.Forms.Button();
      this.btnStRange = new System.Windows.Forms.Button();
      this.tpOffset = new System.Windows.Forms.TabPage();
      this.label3 = new System.Windows.Forms.Label();
      this.btnOffset = new System.Windows.Forms.Button();
      this.btnLast = new System.Windows.Forms.Button();
      this.btnFirst = new System.Windows.Forms.Button();
      this.btnAt = new System.Windows.Forms.Button();
      this.tpSurfaces = new System.Windows.Forms.TabPage();
      this.btnSideDist = new System.Windows.Forms.Button();
      this.btnInsideDist = new System.Windows.Forms.Button();
      this.btnDist = new System.Windows.Forms.Button();
      this.btnSide = new System.Windows.Forms.Button();
      this.btnInside = new System.Windows.Forms.Button();
      this.btnIntersect = new System.Windows.Forms.Button();
      this.label6 = new System.Windows.Forms.Label();
      this.tpDate = new System.Windows.Forms.TabPage();
      this.label1 = new System.Windows.Forms.Label();
      this.lbJulianDate = new System.Windows.Forms.Label();
      this.btnDateDay = new System.Windows.Forms.Button();
      this.btnDateMonth = new System.Windows.Forms.Button();
      this.btnDateYear = new System.Windows.Forms.Button();
      this.btnDate = new System.Windows.Forms.Button();
      this.lbDayFormat = new System.Windows.Forms.Label();
      this.lbDay = new System.Windows.Forms.Label();
      this.lbMonthFormat = new System.Windows.Forms.Label();
      this.lbMonth = new System.Windows.Forms.Label();
      this.lbYearFormat = new System.Windows.Forms.Label();
      this.lbYear = new System.Windows.Forms.Label();
      this.lbDateConverstionFunctions = new System.Windows.Forms.Label();
      this.btnDateToLong = new System.Windows.Forms.Button();
      this.btnDateFromLong = new System.Windows.Forms.Button();
      this.lbFractionalDateFormat2 = new System.Windows.Forms.Label();
      this.lbFractionalDate2 = new System.Windows.Forms.Label();
      this.lbFractionalDateFormat1 = new System.Windows.Forms.Label();
      this.lbFractionalDate1 = new System.Windows.Forms.Label();
      this.tpTime = new System.Windows.Forms.TabPage();
      this.lbSecondTimeFormat = new System.Windows.Forms.Label();
      this.lbSecondTime = new System.Windows.Forms.Label();
      this.lbIntegerSecondFormat = new System.Windows.Forms.Label();
      this.lbIntegerSecond = new System.Windows.Forms.Label();
      this.btnTimeSec = new System.Windows.Forms.Button();
      this.btnTimeMin = new System.Windows.Forms.Button();
      this.btnTimeHour = new System.Windows.Forms.Button();
      this.btnTime = new System.Windows.Forms.Button();
      this.lbSecondFormat = new System.Windows.Forms.Label();
      this.lbSecond = new System.Windows.Forms.Label();
      this.lbMinuteFormat = new System.Windows.Forms.Label();
      this.lbMinute = new System.Windows.Forms.Label();
      this.lbHourFormat = new System.Windows.Forms.Label();
      this.lbHour = new System.Windows.Forms.Label();
      this.lbTimeConversionFunctions = new System.Windows.Forms.Label();
      this.btnTimeFromSeconds = new System.Windows.Forms.Button();
      this.btnTimeToSeconds = new System.Windows.Forms.Button();
      this.btnTimeFromLong = new System.Windows.Forms.Button();
      this.btnTimeToLong = new System.Windows.Forms.Button();
      this.lbFractionalTimeFormat3 = new System.Windows.Forms.Label();
      this.lbFractionalTime3 = new System.Windows.Forms.Label();
      this.lbFractionalTimeFormat2 = new System.Windows.Forms.Label();
      this.lbFractionalTime2 = new System.Windows.Forms.Label();
      this.lbFractionalTimeFormat1 = new System.Windows.Forms.Label();
      this.lbFractionalTime1 = new System.Windows.Forms.Label();
      this.rtbInput = new System.Windows.Forms.RichTextBox();
      this.lbInput = new System.Windows.Forms.Label();
      this.fileEdit_ExpressionFile = new Ixritra.GX.Controls.FileEditControl();
      this.label_ExpressionFile = new Ixritra.GX.Controls.LabelControl();
      this.btnLoad = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.pAssignIdentifiers = new System.Windows.Forms.Panel();
      this.pMathButtons = new System.Windows.Forms.Panel();
      this.btnDummy = new System.Windows.Forms.Button();
      this.btnEqual = new System.Windows.Forms.Button();
      this.epInput = new System.Windows.Forms.ErrorProvider(this.components);
      this.btnAddVoxel = new System.Windows.Forms.Button();
      this.btnAddGrid = new System.Windows.Forms.Button();
      this.btnAddChannel = new System.Windows.Forms.Button();
      this.gbBuildExpression = new System.Windows.Forms.GroupBox();
      this.tt = new System.Windows.Forms.ToolTip(this.components);
      this.cmbCommonTasks = new System.Windows.Forms.ComboBox();
      this.lbCommonTasks = new System.Windows.Forms.Label();
      this.rtbInstructions1 = new System.Windows.Forms.RichTextBox();
      this.rtbInstructions2 = new System.Windows.Forms.RichTextBox();
      this.btnCollapse = new System.Windows.Forms.Button();
      this.gbSeparator1 = new System.Windows.Forms.GroupBox();
      this.gbSeparator2 = new System.Windows.Forms.GroupBox();
      this.pBottomSection = new System.Windows.Forms.Panel();
      this.definitionTableLabel = new System.Windows.Forms.RichTextBox();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.btnAddSurface = new System.Windows.Forms.Button();
      this.btnAtan2 = new System.Windows.Forms.Button();
      this.m_panelButtons.SuspendLayout();
      this.tpSpecial.SuspendLayout();
      this.tpStandard.SuspendLayout();
      this.tcMathButtons.SuspendLayout();
      this.tpString.SuspendLayout();
      this.tpTrig.SuspendLayout();
      this.tpStats.SuspendLayout();
      this.tpOffset.SuspendLayout();
      this.tpSurfaces.SuspendLayout();
      this.tpDate.SuspendLayout();
      this.tpTime.SuspendLayout();
      this.pMathButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.epInput)).BeginInit();
      this.pBottomSection.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.btnApply);
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Controls.Add(this.btnClear);
      this.m_panelButtons.Name = "m_panelButtons";
      // 
      // btnApply
      // 
      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.Name = "btnApply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnClear
      // 
      resources.ApplyResources(this.btnClear, "btnClear");
      this.btnClear.Name = "btnClear";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      this.btnClear.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
      this.btnClear.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // tpSpecial
      // 
      this.tpSpecial.Controls.Add(this.label2);
      this.tpSpecial.Controls.Add(this.btnRandBetween);
      this.tpSpecial.Controls.Add(this.btnAbs);
      this.tpSpecial.Controls.Add(this.btnRound);
      this.tpSpecial.Controls.Add(this.btnDiv);
      this.tpSpecial.Controls.Add(this.btnSign);
      this.tpSpecial.Controls.Add(this.btnMin);
      this.tpSpecial.Controls.Add(this.btnMax);
      this.tpSpecial.Controls.Add(this.btnFloor);
      this.tpSpecial.Controls.Add(this.btnCeil);
      this.tpSpecial.Controls.Add(this.btnClip);
      this.tpSpecial.Controls.Add(this.btnWindow);
      this.tpSpecial.Controls.Add(this.lbMathFunctions);
      this.tpSpecial.Controls.Add(this.lbData);
      resources.ApplyResources(this.tpSpecial, "tpSpecial");
      this.tpSpecial.Name = "tpSpecial";
      this.tpSpecial.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // btnRandBetween
      // 
      this.btnRandBetween.BackColor = System.Drawing.SystemColors.Control;
      this.btnRandBetween.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnRandBetween.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnRandBetween, "btnRandBetween");
      this.btnRandBetween.ForeColor = System.Drawing.Color.Black;
      this.btnRandBetween.Name = "btnRandBetween";
      this.btnRandBetween.TabStop = false;
      this.btnRandBetween.UseMnemonic = false;
      this.btnRandBetween.UseVisualStyleBackColor = true;
      this.btnRandBetween.Click += new System.EventHandler(this.btnRandBetween_Click);
      this.btnRandBetween.MouseEnter += new System.EventHandler(this.btnRandBetween_MouseEnter);
      this.btnRandBetween.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAbs
      // 
      this.btnAbs.BackColor = System.Drawing.SystemColors.Control;
      this.btnAbs.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAbs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAbs, "btnAbs");
      this.btnAbs.ForeColor = System.Drawing.Color.Black;
      this.btnAbs.Name = "btnAbs";
      this.btnAbs.TabStop = false;
      this.btnAbs.UseMnemonic = false;
      this.btnAbs.UseVisualStyleBackColor = true;
      this.btnAbs.Click += new System.EventHandler(this.btnAbs_Click);
      this.btnAbs.MouseEnter += new System.EventHandler(this.btnAbs_MouseEnter);
      this.btnAbs.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnRound
      // 
      this.btnRound.BackColor = System.Drawing.SystemColors.Control;
      this.btnRound.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnRound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnRound, "btnRound");
      this.btnRound.ForeColor = System.Drawing.Color.Black;
      this.btnRound.Name = "btnRound";
      this.btnRound.TabStop = false;
      this.btnRound.UseMnemonic = false;
      this.btnRound.UseVisualStyleBackColor = true;
      this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
      this.btnRound.MouseEnter += new System.EventHandler(this.btnRound_MouseEnter);
      this.btnRound.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDiv
      // 
      this.btnDiv.BackColor = System.Drawing.SystemColors.Control;
      this.btnDiv.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDiv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDiv, "btnDiv");
      this.btnDiv.ForeColor = System.Drawing.Color.Black;
      this.btnDiv.Name = "btnDiv";
      this.btnDiv.TabStop = false;
      this.btnDiv.UseMnemonic = false;
      this.btnDiv.UseVisualStyleBackColor = true;
      this.btnDiv.Click += new System.EventHandler(this.btnDiv_Click);
      this.btnDiv.MouseEnter += new System.EventHandler(this.btnDiv_MouseEnter);
      this.btnDiv.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSign
      // 
      this.btnSign.BackColor = System.Drawing.SystemColors.Control;
      this.btnSign.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSign, "btnSign");
      this.btnSign.ForeColor = System.Drawing.Color.Black;
      this.btnSign.Name = "btnSign";
      this.btnSign.TabStop = false;
      this.btnSign.UseMnemonic = false;
      this.btnSign.UseVisualStyleBackColor = true;
      this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
      this.btnSign.MouseEnter += new System.EventHandler(this.btnSign_MouseEnter);
      this.btnSign.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnMin
      // 
      this.btnMin.BackColor = System.Drawing.SystemColors.Control;
      this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnMin, "btnMin");
      this.btnMin.ForeColor = System.Drawing.Color.Black;
      this.btnMin.Name = "btnMin";
      this.btnMin.TabStop = false;
      this.btnMin.UseMnemonic = false;
      this.btnMin.UseVisualStyleBackColor = true;
      this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
      this.btnMin.MouseEnter += new System.EventHandler(this.btnMin_MouseEnter);
      this.btnMin.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnMax
      // 
      this.btnMax.BackColor = System.Drawing.SystemColors.Control;
      this.btnMax.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnMax, "btnMax");
      this.btnMax.ForeColor = System.Drawing.Color.Black;
      this.btnMax.Name = "btnMax";
      this.btnMax.TabStop = false;
      this.btnMax.UseMnemonic = false;
      this.btnMax.UseVisualStyleBackColor = true;
      this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
      this.btnMax.MouseEnter += new System.EventHandler(this.btnMax_MouseEnter);
      this.btnMax.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnFloor
      // 
      this.btnFloor.BackColor = System.Drawing.SystemColors.Control;
      this.btnFloor.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnFloor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnFloor, "btnFloor");
      this.btnFloor.ForeColor = System.Drawing.Color.Black;
      this.btnFloor.Name = "btnFloor";
      this.btnFloor.TabStop = false;
      this.btnFloor.UseMnemonic = false;
      this.btnFloor.UseVisualStyleBackColor = true;
      this.btnFloor.Click += new System.EventHandler(this.btnFloor_Click);
      this.btnFloor.MouseEnter += new System.EventHandler(this.btnFloor_MouseEnter);
      this.btnFloor.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnCeil
      // 
      this.btnCeil.BackColor = System.Drawing.SystemColors.Control;
      this.btnCeil.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnCeil.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnCeil, "btnCeil");
      this.btnCeil.ForeColor = System.Drawing.Color.Black;
      this.btnCeil.Name = "btnCeil";
      this.btnCeil.TabStop = false;
      this.btnCeil.UseMnemonic = false;
      this.btnCeil.UseVisualStyleBackColor = true;
      this.btnCeil.Click += new System.EventHandler(this.btnCeil_Click);
      this.btnCeil.MouseEnter += new System.EventHandler(this.btnCeil_MouseEnter);
      this.btnCeil.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnClip
      // 
      this.btnClip.BackColor = System.Drawing.SystemColors.Control;
      this.btnClip.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnClip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnClip, "btnClip");
      this.btnClip.ForeColor = System.Drawing.Color.Black;
      this.btnClip.Name = "btnClip";
      this.btnClip.TabStop = false;
      this.btnClip.UseMnemonic = false;
      this.btnClip.UseVisualStyleBackColor = true;
      this.btnClip.Click += new System.EventHandler(this.btnClip_Click);
      this.btnClip.MouseEnter += new System.EventHandler(this.btnClip_MouseEnter);
      this.btnClip.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnWindow
      // 
      this.btnWindow.BackColor = System.Drawing.SystemColors.Control;
      this.btnWindow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnWindow, "btnWindow");
      this.btnWindow.ForeColor = System.Drawing.Color.Black;
      this.btnWindow.Name = "btnWindow";
      this.btnWindow.TabStop = false;
      this.btnWindow.UseMnemonic = false;
      this.btnWindow.UseVisualStyleBackColor = true;
      this.btnWindow.Click += new System.EventHandler(this.btnWindow_Click);
      this.btnWindow.MouseEnter += new System.EventHandler(this.btnWindow_MouseEnter);
      this.btnWindow.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbMathFunctions
      // 
      resources.ApplyResources(this.lbMathFunctions, "lbMathFunctions");
      this.lbMathFunctions.Name = "lbMathFunctions";
      // 
      // lbData
      // 
      resources.ApplyResources(this.lbData, "lbData");
      this.lbData.Name = "lbData";
      // 
      // btnLog10
      // 
      this.btnLog10.BackColor = System.Drawing.SystemColors.Control;
      this.btnLog10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnLog10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnLog10, "btnLog10");
      this.btnLog10.ForeColor = System.Drawing.Color.Black;
      this.btnLog10.Image = global::Ixritra.GX.Properties.Resources.log10;
      this.btnLog10.Name = "btnLog10";
      this.btnLog10.TabStop = false;
      this.btnLog10.UseMnemonic = false;
      this.btnLog10.UseVisualStyleBackColor = true;
      this.btnLog10.Click += new System.EventHandler(this.btnLog10_Click);
      this.btnLog10.MouseEnter += new System.EventHandler(this.btnLog10_MouseEnter);
      this.btnLog10.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnLog
      // 
      this.btnLog.BackColor = System.Drawing.SystemColors.Control;
      this.btnLog.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnLog, "btnLog");
      this.btnLog.ForeColor = System.Drawing.Color.Black;
      this.btnLog.Image = global::Ixritra.GX.Properties.Resources.loge;
      this.btnLog.Name = "btnLog";
      this.btnLog.TabStop = false;
      this.btnLog.UseMnemonic = false;
      this.btnLog.UseVisualStyleBackColor = true;
      this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
      this.btnLog.MouseEnter += new System.EventHandler(this.btnLog_MouseEnter);
      this.btnLog.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnExp10
      // 
      this.btnExp10.BackColor = System.Drawing.SystemColors.Control;
      this.btnExp10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnExp10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnExp10, "btnExp10");
      this.btnExp10.ForeColor = System.Drawing.Color.Black;
      this.btnExp10.Image = global::Ixritra.GX.Properties.Resources._10powerx;
      this.btnExp10.Name = "btnExp10";
      this.btnExp10.TabStop = false;
      this.btnExp10.UseMnemonic = false;
      this.btnExp10.UseVisualStyleBackColor = true;
      this.btnExp10.Click += new System.EventHandler(this.btnExp10_Click);
      this.btnExp10.MouseEnter += new System.EventHandler(this.btnExp10_MouseEnter);
      this.btnExp10.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnExp
      // 
      this.btnExp.BackColor = System.Drawing.SystemColors.Control;
      this.btnExp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnExp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnExp, "btnExp");
      this.btnExp.ForeColor = System.Drawing.Color.Black;
      this.btnExp.Image = global::Ixritra.GX.Properties.Resources.epowerx;
      this.btnExp.Name = "btnExp";
      this.btnExp.TabStop = false;
      this.btnExp.UseMnemonic = false;
      this.btnExp.UseVisualStyleBackColor = true;
      this.btnExp.Click += new System.EventHandler(this.btnExp_Click);
      this.btnExp.MouseEnter += new System.EventHandler(this.btnExp_MouseEnter);
      this.btnExp.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // tpStandard
      // 
      this.tpStandard.Controls.Add(this.btnNot);
      this.tpStandard.Controls.Add(this.btnTrueFalse1);
      this.tpStandard.Controls.Add(this.btnLog10);
      this.tpStandard.Controls.Add(this.btnOr);
      this.tpStandard.Controls.Add(this.btnLog);
      this.tpStandard.Controls.Add(this.btnGreaterThanOrEqualTo);
      this.tpStandard.Controls.Add(this.btnExp10);
      this.tpStandard.Controls.Add(this.btnEqualTo);
      this.tpStandard.Controls.Add(this.btnExp);
      this.tpStandard.Controls.Add(this.btnNotEqualTo);
      this.tpStandard.Controls.Add(this.btnAnd);
      this.tpStandard.Controls.Add(this.btnLessThan);
      this.tpStandard.Controls.Add(this.btnLessThanOrEqualTo);
      this.tpStandard.Controls.Add(this.btnGreaterThan);
      this.tpStandard.Controls.Add(this.lbOperators);
      this.tpStandard.Controls.Add(this.lbLogarithmic);
      this.tpStandard.Controls.Add(this.lbExponential);
      this.tpStandard.Controls.Add(this.lbConditionalStatement);
      resources.ApplyResources(this.tpStandard, "tpStandard");
      this.tpStandard.Name = "tpStandard";
      this.tpStandard.UseVisualStyleBackColor = true;
      // 
      // btnNot
      // 
      this.btnNot.BackColor = System.Drawing.SystemColors.Control;
      this.btnNot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnNot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnNot, "btnNot");
      this.btnNot.ForeColor = System.Drawing.Color.Black;
      this.btnNot.Name = "btnNot";
      this.btnNot.TabStop = false;
      this.btnNot.UseMnemonic = false;
      this.btnNot.UseVisualStyleBackColor = true;
      this.btnNot.Click += new System.EventHandler(this.btnNot_Click);
      this.btnNot.MouseEnter += new System.EventHandler(this.btnNot_MouseEnter);
      this.btnNot.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTrueFalse1
      // 
      this.btnTrueFalse1.BackColor = System.Drawing.SystemColors.Control;
      this.btnTrueFalse1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTrueFalse1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTrueFalse1, "btnTrueFalse1");
      this.btnTrueFalse1.ForeColor = System.Drawing.Color.Black;
      this.btnTrueFalse1.Name = "btnTrueFalse1";
      this.btnTrueFalse1.TabStop = false;
      this.btnTrueFalse1.UseMnemonic = false;
      this.btnTrueFalse1.UseVisualStyleBackColor = true;
      this.btnTrueFalse1.Click += new System.EventHandler(this.btnTrueFalse1_Click);
      this.btnTrueFalse1.MouseEnter += new System.EventHandler(this.btnTrueFalse1_MouseEnter);
      this.btnTrueFalse1.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnOr
      // 
      this.btnOr.BackColor = System.Drawing.SystemColors.Control;
      this.btnOr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnOr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnOr, "btnOr");
      this.btnOr.ForeColor = System.Drawing.Color.Black;
      this.btnOr.Name = "btnOr";
      this.btnOr.TabStop = false;
      this.btnOr.UseMnemonic = false;
      this.btnOr.UseVisualStyleBackColor = true;
      this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
      this.btnOr.MouseEnter += new System.EventHandler(this.btnOr_MouseEnter);
      this.btnOr.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnGreaterThanOrEqualTo
      // 
      this.btnGreaterThanOrEqualTo.BackColor = System.Drawing.SystemColors.Control;
      this.btnGreaterThanOrEqualTo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnGreaterThanOrEqualTo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnGreaterThanOrEqualTo, "btnGreaterThanOrEqualTo");
      this.btnGreaterThanOrEqualTo.ForeColor = System.Drawing.Color.Black;
      this.btnGreaterThanOrEqualTo.Name = "btnGreaterThanOrEqualTo";
      this.btnGreaterThanOrEqualTo.TabStop = false;
      this.btnGreaterThanOrEqualTo.UseMnemonic = false;
      this.btnGreaterThanOrEqualTo.UseVisualStyleBackColor = true;
      this.btnGreaterThanOrEqualTo.Click += new System.EventHandler(this.btnGreaterThanOrEqualTo_Click);
      this.btnGreaterThanOrEqualTo.MouseEnter += new System.EventHandler(this.btnGreaterThanOrEqualTo_MouseEnter);
      this.btnGreaterThanOrEqualTo.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnEqualTo
      // 
      this.btnEqualTo.BackColor = System.Drawing.SystemColors.Control;
      this.btnEqualTo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnEqualTo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnEqualTo, "btnEqualTo");
      this.btnEqualTo.ForeColor = System.Drawing.Color.Black;
      this.btnEqualTo.Name = "btnEqualTo";
      this.btnEqualTo.TabStop = false;
      this.btnEqualTo.UseMnemonic = false;
      this.btnEqualTo.UseVisualStyleBackColor = true;
      this.btnEqualTo.Click += new System.EventHandler(this.btnEqualTo_Click);
      this.btnEqualTo.MouseEnter += new System.EventHandler(this.btnEqualTo_MouseEnter);
      this.btnEqualTo.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnNotEqualTo
      // 
      this.btnNotEqualTo.BackColor = System.Drawing.SystemColors.Control;
      this.btnNotEqualTo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnNotEqualTo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnNotEqualTo, "btnNotEqualTo");
      this.btnNotEqualTo.ForeColor = System.Drawing.Color.Black;
      this.btnNotEqualTo.Name = "btnNotEqualTo";
      this.btnNotEqualTo.TabStop = false;
      this.btnNotEqualTo.UseMnemonic = false;
      this.btnNotEqualTo.UseVisualStyleBackColor = true;
      this.btnNotEqualTo.Click += new System.EventHandler(this.btnNotEqualTo_Click);
      this.btnNotEqualTo.MouseEnter += new System.EventHandler(this.btnNotEqualTo_MouseEnter);
      this.btnNotEqualTo.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAnd
      // 
      this.btnAnd.BackColor = System.Drawing.SystemColors.Control;
      this.btnAnd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAnd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAnd, "btnAnd");
      this.btnAnd.ForeColor = System.Drawing.Color.Black;
      this.btnAnd.Name = "btnAnd";
      this.btnAnd.TabStop = false;
      this.btnAnd.UseMnemonic = false;
      this.btnAnd.UseVisualStyleBackColor = true;
      this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
      this.btnAnd.MouseEnter += new System.EventHandler(this.btnAnd_MouseEnter);
      this.btnAnd.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnLessThan
      // 
      this.btnLessThan.BackColor = System.Drawing.SystemColors.Control;
      this.btnLessThan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnLessThan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnLessThan, "btnLessThan");
      this.btnLessThan.ForeColor = System.Drawing.Color.Black;
      this.btnLessThan.Name = "btnLessThan";
      this.btnLessThan.TabStop = false;
      this.btnLessThan.UseMnemonic = false;
      this.btnLessThan.UseVisualStyleBackColor = true;
      this.btnLessThan.Click += new System.EventHandler(this.btnLessThan_Click);
      this.btnLessThan.MouseEnter += new System.EventHandler(this.btnLessThan_MouseEnter);
      this.btnLessThan.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnLessThanOrEqualTo
      // 
      this.btnLessThanOrEqualTo.BackColor = System.Drawing.SystemColors.Control;
      this.btnLessThanOrEqualTo.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnLessThanOrEqualTo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnLessThanOrEqualTo, "btnLessThanOrEqualTo");
      this.btnLessThanOrEqualTo.ForeColor = System.Drawing.Color.Black;
      this.btnLessThanOrEqualTo.Name = "btnLessThanOrEqualTo";
      this.btnLessThanOrEqualTo.TabStop = false;
      this.btnLessThanOrEqualTo.UseMnemonic = false;
      this.btnLessThanOrEqualTo.UseVisualStyleBackColor = true;
      this.btnLessThanOrEqualTo.Click += new System.EventHandler(this.btnLessThanOrEqualTo_Click);
      this.btnLessThanOrEqualTo.MouseEnter += new System.EventHandler(this.btnLessThanOrEqualTo_MouseEnter);
      this.btnLessThanOrEqualTo.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnGreaterThan
      // 
      this.btnGreaterThan.BackColor = System.Drawing.SystemColors.Control;
      this.btnGreaterThan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnGreaterThan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnGreaterThan, "btnGreaterThan");
      this.btnGreaterThan.ForeColor = System.Drawing.Color.Black;
      this.btnGreaterThan.Name = "btnGreaterThan";
      this.btnGreaterThan.TabStop = false;
      this.btnGreaterThan.UseMnemonic = false;
      this.btnGreaterThan.UseVisualStyleBackColor = true;
      this.btnGreaterThan.Click += new System.EventHandler(this.btnGreaterThan_Click);
      this.btnGreaterThan.MouseEnter += new System.EventHandler(this.btnGreaterThan_MouseEnter);
      this.btnGreaterThan.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbOperators
      // 
      resources.ApplyResources(this.lbOperators, "lbOperators");
      this.lbOperators.Name = "lbOperators";
      // 
      // lbLogarithmic
      // 
      resources.ApplyResources(this.lbLogarithmic, "lbLogarithmic");
      this.lbLogarithmic.Name = "lbLogarithmic";
      // 
      // lbExponential
      // 
      resources.ApplyResources(this.lbExponential, "lbExponential");
      this.lbExponential.Name = "lbExponential";
      // 
      // lbConditionalStatement
      // 
      resources.ApplyResources(this.lbConditionalStatement, "lbConditionalStatement");
      this.lbConditionalStatement.Name = "lbConditionalStatement";
      // 
      // btnAddVar
      // 
      this.btnAddVar.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddVar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAddVar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAddVar, "btnAddVar");
      this.btnAddVar.ForeColor = System.Drawing.Color.Black;
      this.btnAddVar.Name = "btnAddVar";
      this.btnAddVar.TabStop = false;
      this.btnAddVar.UseMnemonic = false;
      this.btnAddVar.UseVisualStyleBackColor = true;
      this.btnAddVar.Click += new System.EventHandler(this.btnAddVar_Click);
      this.btnAddVar.MouseEnter += new System.EventHandler(this.btnAddVar_MouseEnter);
      this.btnAddVar.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnE
      // 
      this.btnE.BackColor = System.Drawing.SystemColors.Control;
      this.btnE.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnE, "btnE");
      this.btnE.ForeColor = System.Drawing.Color.Black;
      this.btnE.Image = global::Ixritra.GX.Properties.Resources.e;
      this.btnE.Name = "btnE";
      this.btnE.TabStop = false;
      this.btnE.UseMnemonic = false;
      this.btnE.UseVisualStyleBackColor = true;
      this.btnE.Click += new System.EventHandler(this.btnE_Click);
      this.btnE.MouseEnter += new System.EventHandler(this.btnE_MouseEnter);
      this.btnE.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnPi
      // 
      this.btnPi.BackColor = System.Drawing.SystemColors.Control;
      this.btnPi.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnPi.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnPi, "btnPi");
      this.btnPi.ForeColor = System.Drawing.Color.Black;
      this.btnPi.Image = global::Ixritra.GX.Properties.Resources.pi;
      this.btnPi.Name = "btnPi";
      this.btnPi.TabStop = false;
      this.btnPi.UseMnemonic = false;
      this.btnPi.UseVisualStyleBackColor = true;
      this.btnPi.Click += new System.EventHandler(this.btnPi_Click);
      this.btnPi.MouseEnter += new System.EventHandler(this.btnPi_MouseEnter);
      this.btnPi.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSqrt
      // 
      this.btnSqrt.BackColor = System.Drawing.SystemColors.Control;
      this.btnSqrt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSqrt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSqrt, "btnSqrt");
      this.btnSqrt.ForeColor = System.Drawing.Color.Black;
      this.btnSqrt.Image = global::Ixritra.GX.Properties.Resources.sqrt;
      this.btnSqrt.Name = "btnSqrt";
      this.btnSqrt.TabStop = false;
      this.btnSqrt.UseMnemonic = false;
      this.btnSqrt.UseVisualStyleBackColor = true;
      this.btnSqrt.Click += new System.EventHandler(this.btnSqrt_Click);
      this.btnSqrt.MouseEnter += new System.EventHandler(this.btnSqrt_MouseEnter);
      this.btnSqrt.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnExponent
      // 
      this.btnExponent.BackColor = System.Drawing.SystemColors.Control;
      this.btnExponent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnExponent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnExponent, "btnExponent");
      this.btnExponent.ForeColor = System.Drawing.Color.Black;
      this.btnExponent.Image = global::Ixritra.GX.Properties.Resources.xpowery;
      this.btnExponent.Name = "btnExponent";
      this.btnExponent.TabStop = false;
      this.btnExponent.UseMnemonic = false;
      this.btnExponent.UseVisualStyleBackColor = true;
      this.btnExponent.Click += new System.EventHandler(this.btnExponent_Click);
      this.btnExponent.MouseEnter += new System.EventHandler(this.btnExponent_MouseEnter);
      this.btnExponent.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnCloseParentheses
      // 
      this.btnCloseParentheses.BackColor = System.Drawing.SystemColors.Control;
      this.btnCloseParentheses.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnCloseParentheses.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnCloseParentheses, "btnCloseParentheses");
      this.btnCloseParentheses.ForeColor = System.Drawing.Color.Black;
      this.btnCloseParentheses.Name = "btnCloseParentheses";
      this.btnCloseParentheses.TabStop = false;
      this.btnCloseParentheses.UseMnemonic = false;
      this.btnCloseParentheses.UseVisualStyleBackColor = true;
      this.btnCloseParentheses.Click += new System.EventHandler(this.btnCloseParentheses_Click);
      this.btnCloseParentheses.MouseEnter += new System.EventHandler(this.btnCloseParentheses_MouseEnter);
      this.btnCloseParentheses.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnMinus
      // 
      this.btnMinus.BackColor = System.Drawing.SystemColors.Control;
      this.btnMinus.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnMinus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnMinus, "btnMinus");
      this.btnMinus.ForeColor = System.Drawing.Color.Black;
      this.btnMinus.Name = "btnMinus";
      this.btnMinus.TabStop = false;
      this.btnMinus.UseMnemonic = false;
      this.btnMinus.UseVisualStyleBackColor = true;
      this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
      this.btnMinus.MouseEnter += new System.EventHandler(this.btnMinus_MouseEnter);
      this.btnMinus.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDivision
      // 
      this.btnDivision.BackColor = System.Drawing.SystemColors.Control;
      this.btnDivision.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDivision.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDivision, "btnDivision");
      this.btnDivision.ForeColor = System.Drawing.Color.Black;
      this.btnDivision.Name = "btnDivision";
      this.btnDivision.TabStop = false;
      this.btnDivision.UseMnemonic = false;
      this.btnDivision.UseVisualStyleBackColor = true;
      this.btnDivision.Click += new System.EventHandler(this.btnDivision_Click);
      this.btnDivision.MouseEnter += new System.EventHandler(this.btnDivision_MouseEnter);
      this.btnDivision.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnMultiplication
      // 
      this.btnMultiplication.BackColor = System.Drawing.SystemColors.Control;
      this.btnMultiplication.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnMultiplication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnMultiplication, "btnMultiplication");
      this.btnMultiplication.ForeColor = System.Drawing.Color.Black;
      this.btnMultiplication.Name = "btnMultiplication";
      this.btnMultiplication.TabStop = false;
      this.btnMultiplication.UseMnemonic = false;
      this.btnMultiplication.UseVisualStyleBackColor = true;
      this.btnMultiplication.Click += new System.EventHandler(this.btnMultiplication_Click);
      this.btnMultiplication.MouseEnter += new System.EventHandler(this.btnMultiplication_MouseEnter);
      this.btnMultiplication.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnModularDivision
      // 
      this.btnModularDivision.BackColor = System.Drawing.SystemColors.Control;
      this.btnModularDivision.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnModularDivision.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnModularDivision, "btnModularDivision");
      this.btnModularDivision.ForeColor = System.Drawing.Color.Black;
      this.btnModularDivision.Name = "btnModularDivision";
      this.btnModularDivision.TabStop = false;
      this.btnModularDivision.UseMnemonic = false;
      this.btnModularDivision.UseVisualStyleBackColor = true;
      this.btnModularDivision.Click += new System.EventHandler(this.btnModularDivision_Click);
      this.btnModularDivision.MouseEnter += new System.EventHandler(this.btnModularDivision_MouseEnter);
      this.btnModularDivision.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnPlus
      // 
      this.btnPlus.BackColor = System.Drawing.SystemColors.Control;
      this.btnPlus.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnPlus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnPlus, "btnPlus");
      this.btnPlus.ForeColor = System.Drawing.Color.Black;
      this.btnPlus.Name = "btnPlus";
      this.btnPlus.TabStop = false;
      this.btnPlus.UseMnemonic = false;
      this.btnPlus.UseVisualStyleBackColor = true;
      this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
      this.btnPlus.MouseEnter += new System.EventHandler(this.btnPlus_MouseEnter);
      this.btnPlus.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnOpenParentheses
      // 
      this.btnOpenParentheses.BackColor = System.Drawing.SystemColors.Control;
      this.btnOpenParentheses.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnOpenParentheses.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnOpenParentheses, "btnOpenParentheses");
      this.btnOpenParentheses.ForeColor = System.Drawing.Color.Black;
      this.btnOpenParentheses.Name = "btnOpenParentheses";
      this.btnOpenParentheses.TabStop = false;
      this.btnOpenParentheses.UseMnemonic = false;
      this.btnOpenParentheses.UseVisualStyleBackColor = true;
      this.btnOpenParentheses.Click += new System.EventHandler(this.btnOpenParentheses_Click);
      this.btnOpenParentheses.MouseEnter += new System.EventHandler(this.btnOpenParentheses_MouseEnter);
      this.btnOpenParentheses.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // tcMathButtons
      // 
      resources.ApplyResources(this.tcMathButtons, "tcMathButtons");
      this.tcMathButtons.Controls.Add(this.tpStandard);
      this.tcMathButtons.Controls.Add(this.tpSpecial);
      this.tcMathButtons.Controls.Add(this.tpString);
      this.tcMathButtons.Controls.Add(this.tpTrig);
      this.tcMathButtons.Controls.Add(this.tpStats);
      this.tcMathButtons.Controls.Add(this.tpOffset);
      this.tcMathButtons.Controls.Add(this.tpSurfaces);
      this.tcMathButtons.Controls.Add(this.tpDate);
      this.tcMathButtons.Controls.Add(this.tpTime);
      this.tcMathButtons.Name = "tcMathButtons";
      this.tcMathButtons.SelectedIndex = 0;
      this.tcMathButtons.TabStop = false;
      this.tcMathButtons.Click += new System.EventHandler(this.tcMathButtons_Click);
      // 
      // tpString
      // 
      this.tpString.Controls.Add(this.btnStrNICmp);
      this.tpString.Controls.Add(this.btnStrICmp);
      this.tpString.Controls.Add(this.btnStrNCmp);
      this.tpString.Controls.Add(this.btnStrCmp);
      this.tpString.Controls.Add(this.btnCatStr);
      this.tpString.Controls.Add(this.btnFindstr);
      this.tpString.Controls.Add(this.btnSubstr);
      this.tpString.Controls.Add(this.btnStrlen);
      this.tpString.Controls.Add(this.lbStringManipulationAndQuery);
      resources.ApplyResources(this.tpString, "tpString");
      this.tpString.Name = "tpString";
      this.tpString.UseVisualStyleBackColor = true;
      // 
      // btnStrNICmp
      // 
      this.btnStrNICmp.BackColor = System.Drawing.SystemColors.Control;
      this.btnStrNICmp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStrNICmp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStrNICmp, "btnStrNICmp");
      this.btnStrNICmp.ForeColor = System.Drawing.Color.Black;
      this.btnStrNICmp.Name = "btnStrNICmp";
      this.btnStrNICmp.TabStop = false;
      this.btnStrNICmp.UseMnemonic = false;
      this.btnStrNICmp.UseVisualStyleBackColor = true;
      this.btnStrNICmp.Click += new System.EventHandler(this.btnStrNICmp_Click);
      this.btnStrNICmp.MouseEnter += new System.EventHandler(this.btnStrNICmp_MouseEnter);
      this.btnStrNICmp.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStrICmp
      // 
      this.btnStrICmp.BackColor = System.Drawing.SystemColors.Control;
      this.btnStrICmp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStrICmp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStrICmp, "btnStrICmp");
      this.btnStrICmp.ForeColor = System.Drawing.Color.Black;
      this.btnStrICmp.Name = "btnStrICmp";
      this.btnStrICmp.TabStop = false;
      this.btnStrICmp.UseMnemonic = false;
      this.btnStrICmp.UseVisualStyleBackColor = true;
      this.btnStrICmp.Click += new System.EventHandler(this.btnStrICmp_Click);
      this.btnStrICmp.MouseEnter += new System.EventHandler(this.btnStrICmp_MouseEnter);
      this.btnStrICmp.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStrNCmp
      // 
      this.btnStrNCmp.BackColor = System.Drawing.SystemColors.Control;
      this.btnStrNCmp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStrNCmp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStrNCmp, "btnStrNCmp");
      this.btnStrNCmp.ForeColor = System.Drawing.Color.Black;
      this.btnStrNCmp.Name = "btnStrNCmp";
      this.btnStrNCmp.TabStop = false;
      this.btnStrNCmp.UseMnemonic = false;
      this.btnStrNCmp.UseVisualStyleBackColor = true;
      this.btnStrNCmp.Click += new System.EventHandler(this.btnStrNCmp_Click);
      this.btnStrNCmp.MouseEnter += new System.EventHandler(this.btnStrNCmp_MouseEnter);
      this.btnStrNCmp.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStrCmp
      // 
      this.btnStrCmp.BackColor = System.Drawing.SystemColors.Control;
      this.btnStrCmp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStrCmp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStrCmp, "btnStrCmp");
      this.btnStrCmp.ForeColor = System.Drawing.Color.Black;
      this.btnStrCmp.Name = "btnStrCmp";
      this.btnStrCmp.TabStop = false;
      this.btnStrCmp.UseMnemonic = false;
      this.btnStrCmp.UseVisualStyleBackColor = true;
      this.btnStrCmp.Click += new System.EventHandler(this.btnStrCmp_Click);
      this.btnStrCmp.MouseEnter += new System.EventHandler(this.btnStrCmp_MouseEnter);
      this.btnStrCmp.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnCatStr
      // 
      this.btnCatStr.BackColor = System.Drawing.SystemColors.Control;
      this.btnCatStr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnCatStr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnCatStr, "btnCatStr");
      this.btnCatStr.ForeColor = System.Drawing.Color.Black;
      this.btnCatStr.Name = "btnCatStr";
      this.btnCatStr.TabStop = false;
      this.btnCatStr.UseMnemonic = false;
      this.btnCatStr.UseVisualStyleBackColor = true;
      this.btnCatStr.Click += new System.EventHandler(this.btnCatStr_Click);
      this.btnCatStr.MouseEnter += new System.EventHandler(this.btnCatStr_MouseEnter);
      this.btnCatStr.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnFindstr
      // 
      this.btnFindstr.BackColor = System.Drawing.SystemColors.Control;
      this.btnFindstr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnFindstr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnFindstr, "btnFindstr");
      this.btnFindstr.ForeColor = System.Drawing.Color.Black;
      this.btnFindstr.Name = "btnFindstr";
      this.btnFindstr.TabStop = false;
      this.btnFindstr.UseMnemonic = false;
      this.btnFindstr.UseVisualStyleBackColor = true;
      this.btnFindstr.Click += new System.EventHandler(this.btnFindstr_Click);
      this.btnFindstr.MouseEnter += new System.EventHandler(this.btnFindstr_MouseEnter);
      this.btnFindstr.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSubstr
      // 
      this.btnSubstr.BackColor = System.Drawing.SystemColors.Control;
      this.btnSubstr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSubstr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSubstr, "btnSubstr");
      this.btnSubstr.ForeColor = System.Drawing.Color.Black;
      this.btnSubstr.Name = "btnSubstr";
      this.btnSubstr.TabStop = false;
      this.btnSubstr.UseMnemonic = false;
      this.btnSubstr.UseVisualStyleBackColor = true;
      this.btnSubstr.Click += new System.EventHandler(this.btnSubstr_Click);
      this.btnSubstr.MouseEnter += new System.EventHandler(this.btnSubstr_MouseEnter);
      this.btnSubstr.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStrlen
      // 
      this.btnStrlen.BackColor = System.Drawing.SystemColors.Control;
      this.btnStrlen.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStrlen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStrlen, "btnStrlen");
      this.btnStrlen.ForeColor = System.Drawing.Color.Black;
      this.btnStrlen.Name = "btnStrlen";
      this.btnStrlen.TabStop = false;
      this.btnStrlen.UseMnemonic = false;
      this.btnStrlen.UseVisualStyleBackColor = true;
      this.btnStrlen.Click += new System.EventHandler(this.btnStrlen_Click);
      this.btnStrlen.MouseEnter += new System.EventHandler(this.btnStrlen_MouseEnter);
      this.btnStrlen.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbStringManipulationAndQuery
      // 
      resources.ApplyResources(this.lbStringManipulationAndQuery, "lbStringManipulationAndQuery");
      this.lbStringManipulationAndQuery.Name = "lbStringManipulationAndQuery";
      // 
      // tpTrig
      // 
      this.tpTrig.Controls.Add(this.btnAtan2);
      this.tpTrig.Controls.Add(this.rbRadians);
      this.tpTrig.Controls.Add(this.rbDegrees);
      this.tpTrig.Controls.Add(this.btnTanh);
      this.tpTrig.Controls.Add(this.btnTan);
      this.tpTrig.Controls.Add(this.btnSinh);
      this.tpTrig.Controls.Add(this.btnSin);
      this.tpTrig.Controls.Add(this.btnCosh);
      this.tpTrig.Controls.Add(this.btnCos);
      this.tpTrig.Controls.Add(this.btnAtan);
      this.tpTrig.Controls.Add(this.btnAsin);
      this.tpTrig.Controls.Add(this.btnAcos);
      this.tpTrig.Controls.Add(this.lbTrigonometric);
      this.tpTrig.Controls.Add(this.lbInverse);
      this.tpTrig.Controls.Add(this.lbHyperbolic);
      resources.ApplyResources(this.tpTrig, "tpTrig");
      this.tpTrig.Name = "tpTrig";
      this.tpTrig.UseVisualStyleBackColor = true;
      // 
      // rbRadians
      // 
      resources.ApplyResources(this.rbRadians, "rbRadians");
      this.rbRadians.Name = "rbRadians";
      this.rbRadians.TabStop = true;
      this.rbRadians.UseVisualStyleBackColor = true;
      this.rbRadians.CheckedChanged += new System.EventHandler(this.AngleType_CheckedChanged);
      // 
      // rbDegrees
      // 
      resources.ApplyResources(this.rbDegrees, "rbDegrees");
      this.rbDegrees.Name = "rbDegrees";
      this.rbDegrees.TabStop = true;
      this.rbDegrees.UseVisualStyleBackColor = true;
      this.rbDegrees.CheckedChanged += new System.EventHandler(this.AngleType_CheckedChanged);
      // 
      // btnTanh
      // 
      this.btnTanh.BackColor = System.Drawing.SystemColors.Control;
      this.btnTanh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTanh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTanh, "btnTanh");
      this.btnTanh.ForeColor = System.Drawing.Color.Black;
      this.btnTanh.Name = "btnTanh";
      this.btnTanh.TabStop = false;
      this.btnTanh.UseMnemonic = false;
      this.btnTanh.UseVisualStyleBackColor = true;
      this.btnTanh.Click += new System.EventHandler(this.btnTanh_Click);
      this.btnTanh.MouseEnter += new System.EventHandler(this.btnTanh_MouseEnter);
      this.btnTanh.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTan
      // 
      this.btnTan.BackColor = System.Drawing.SystemColors.Control;
      this.btnTan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTan, "btnTan");
      this.btnTan.ForeColor = System.Drawing.Color.Black;
      this.btnTan.Name = "btnTan";
      this.btnTan.TabStop = false;
      this.btnTan.UseMnemonic = false;
      this.btnTan.UseVisualStyleBackColor = true;
      this.btnTan.Click += new System.EventHandler(this.btnTan_Click);
      this.btnTan.MouseEnter += new System.EventHandler(this.btnTan_MouseEnter);
      this.btnTan.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSinh
      // 
      this.btnSinh.BackColor = System.Drawing.SystemColors.Control;
      this.btnSinh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSinh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSinh, "btnSinh");
      this.btnSinh.ForeColor = System.Drawing.Color.Black;
      this.btnSinh.Name = "btnSinh";
      this.btnSinh.TabStop = false;
      this.btnSinh.UseMnemonic = false;
      this.btnSinh.UseVisualStyleBackColor = true;
      this.btnSinh.Click += new System.EventHandler(this.btnSinh_Click);
      this.btnSinh.MouseEnter += new System.EventHandler(this.btnSinh_MouseEnter);
      this.btnSinh.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSin
      // 
      this.btnSin.BackColor = System.Drawing.SystemColors.Control;
      this.btnSin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSin, "btnSin");
      this.btnSin.ForeColor = System.Drawing.Color.Black;
      this.btnSin.Name = "btnSin";
      this.btnSin.TabStop = false;
      this.btnSin.UseMnemonic = false;
      this.btnSin.UseVisualStyleBackColor = true;
      this.btnSin.Click += new System.EventHandler(this.btnSin_Click);
      this.btnSin.MouseEnter += new System.EventHandler(this.btnSin_MouseEnter);
      this.btnSin.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnCosh
      // 
      this.btnCosh.BackColor = System.Drawing.SystemColors.Control;
      this.btnCosh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnCosh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnCosh, "btnCosh");
      this.btnCosh.ForeColor = System.Drawing.Color.Black;
      this.btnCosh.Name = "btnCosh";
      this.btnCosh.TabStop = false;
      this.btnCosh.UseMnemonic = false;
      this.btnCosh.UseVisualStyleBackColor = true;
      this.btnCosh.Click += new System.EventHandler(this.btnCosh_Click);
      this.btnCosh.MouseEnter += new System.EventHandler(this.btnCosh_MouseEnter);
      this.btnCosh.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnCos
      // 
      this.btnCos.BackColor = System.Drawing.SystemColors.Control;
      this.btnCos.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnCos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnCos, "btnCos");
      this.btnCos.ForeColor = System.Drawing.Color.Black;
      this.btnCos.Name = "btnCos";
      this.btnCos.TabStop = false;
      this.btnCos.UseMnemonic = false;
      this.btnCos.UseVisualStyleBackColor = true;
      this.btnCos.Click += new System.EventHandler(this.btnCos_Click);
      this.btnCos.MouseEnter += new System.EventHandler(this.btnCos_MouseEnter);
      this.btnCos.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAtan
      // 
      this.btnAtan.BackColor = System.Drawing.SystemColors.Control;
      this.btnAtan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAtan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAtan, "btnAtan");
      this.btnAtan.ForeColor = System.Drawing.Color.Black;
      this.btnAtan.Name = "btnAtan";
      this.btnAtan.TabStop = false;
      this.btnAtan.UseMnemonic = false;
      this.btnAtan.UseVisualStyleBackColor = true;
      this.btnAtan.Click += new System.EventHandler(this.btnAtan_Click);
      this.btnAtan.MouseEnter += new System.EventHandler(this.btnAtan_MouseEnter);
      this.btnAtan.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAsin
      // 
      this.btnAsin.BackColor = System.Drawing.SystemColors.Control;
      this.btnAsin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAsin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAsin, "btnAsin");
      this.btnAsin.ForeColor = System.Drawing.Color.Black;
      this.btnAsin.Name = "btnAsin";
      this.btnAsin.TabStop = false;
      this.btnAsin.UseMnemonic = false;
      this.btnAsin.UseVisualStyleBackColor = true;
      this.btnAsin.Click += new System.EventHandler(this.btnAsin_Click);
      this.btnAsin.MouseEnter += new System.EventHandler(this.btnAsin_MouseEnter);
      this.btnAsin.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAcos
      // 
      this.btnAcos.BackColor = System.Drawing.SystemColors.Control;
      this.btnAcos.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAcos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAcos, "btnAcos");
      this.btnAcos.ForeColor = System.Drawing.Color.Black;
      this.btnAcos.Name = "btnAcos";
      this.btnAcos.TabStop = false;
      this.btnAcos.UseMnemonic = false;
      this.btnAcos.UseVisualStyleBackColor = true;
      this.btnAcos.Click += new System.EventHandler(this.btnAcos_Click);
      this.btnAcos.MouseEnter += new System.EventHandler(this.btnAcos_MouseEnter);
      this.btnAcos.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbTrigonometric
      // 
      resources.ApplyResources(this.lbTrigonometric, "lbTrigonometric");
      this.lbTrigonometric.Name = "lbTrigonometric";
      // 
      // lbInverse
      // 
      resources.ApplyResources(this.lbInverse, "lbInverse");
      this.lbInverse.Name = "lbInverse";
      // 
      // lbHyperbolic
      // 
      resources.ApplyResources(this.lbHyperbolic, "lbHyperbolic");
      this.lbHyperbolic.Name = "lbHyperbolic";
      // 
      // tpStats
      // 
      this.tpStats.Controls.Add(this.btnStGeoMean);
      this.tpStats.Controls.Add(this.btnStCountPos);
      this.tpStats.Controls.Add(this.btnStCountZero);
      this.tpStats.Controls.Add(this.labelChannelStatsOpt);
      this.tpStats.Controls.Add(this.label4);
      this.tpStats.Controls.Add(this.cmbChannelStats);
      this.tpStats.Controls.Add(this.btnStSum4);
      this.tpStats.Controls.Add(this.btnStSum3);
      this.tpStats.Controls.Add(this.btnStMean);
      this.tpStats.Controls.Add(this.btnStMax);
      this.tpStats.Controls.Add(this.btnStSum2);
      this.tpStats.Controls.Add(this.btnStSum);
      this.tpStats.Controls.Add(this.btnStMinPos);
      this.tpStats.Controls.Add(this.btnStMin);
      this.tpStats.Controls.Add(this.btnStCount);
      this.tpStats.Controls.Add(this.btnStCountDum);
      this.tpStats.Controls.Add(this.btnStStdErr);
      this.tpStats.Controls.Add(this.btnStStdDev);
      this.tpStats.Controls.Add(this.btnStVariance);
      this.tpStats.Controls.Add(this.btnStRange);
      resources.ApplyResources(this.tpStats, "tpStats");
      this.tpStats.Name = "tpStats";
      this.tpStats.UseVisualStyleBackColor = true;
      // 
      // btnStGeoMean
      // 
      this.btnStGeoMean.BackColor = System.Drawing.SystemColors.Control;
      this.btnStGeoMean.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStGeoMean.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStGeoMean, "btnStGeoMean");
      this.btnStGeoMean.ForeColor = System.Drawing.Color.Black;
      this.btnStGeoMean.Name = "btnStGeoMean";
      this.btnStGeoMean.TabStop = false;
      this.btnStGeoMean.UseMnemonic = false;
      this.btnStGeoMean.UseVisualStyleBackColor = true;
      this.btnStGeoMean.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStGeoMean.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStGeoMean.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStCountPos
      // 
      this.btnStCountPos.BackColor = System.Drawing.SystemColors.Control;
      this.btnStCountPos.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStCountPos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStCountPos, "btnStCountPos");
      this.btnStCountPos.ForeColor = System.Drawing.Color.Black;
      this.btnStCountPos.Name = "btnStCountPos";
      this.btnStCountPos.TabStop = false;
      this.btnStCountPos.UseMnemonic = false;
      this.btnStCountPos.UseVisualStyleBackColor = true;
      this.btnStCountPos.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStCountPos.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStCountPos.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStCountZero
      // 
      this.btnStCountZero.BackColor = System.Drawing.SystemColors.Control;
      this.btnStCountZero.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStCountZero.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStCountZero, "btnStCountZero");
      this.btnStCountZero.ForeColor = System.Drawing.Color.Black;
      this.btnStCountZero.Name = "btnStCountZero";
      this.btnStCountZero.TabStop = false;
      this.btnStCountZero.UseMnemonic = false;
      this.btnStCountZero.UseVisualStyleBackColor = true;
      this.btnStCountZero.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStCountZero.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStCountZero.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // labelChannelStatsOpt
      // 
      this.labelChannelStatsOpt.BuddyControl = this.cmbChannelStats;
      resources.ApplyResources(this.labelChannelStatsOpt, "labelChannelStatsOpt");
      this.labelChannelStatsOpt.Name = "labelChannelStatsOpt";
      // 
      // cmbChannelStats
      // 
      this.cmbChannelStats.DataSource = null;
      this.cmbChannelStats.DefaultValue = "";
      this.cmbChannelStats.ErrorProviderBuddy = null;
      resources.ApplyResources(this.cmbChannelStats, "cmbChannelStats");
      this.cmbChannelStats.Force = true;
      this.cmbChannelStats.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAll;
      this.cmbChannelStats.INIComponent = null;
      this.cmbChannelStats.Name = "cmbChannelStats";
      this.cmbChannelStats.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NameOnly;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // btnStSum4
      // 
      this.btnStSum4.BackColor = System.Drawing.SystemColors.Control;
      this.btnStSum4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStSum4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStSum4, "btnStSum4");
      this.btnStSum4.ForeColor = System.Drawing.Color.Black;
      this.btnStSum4.Name = "btnStSum4";
      this.btnStSum4.TabStop = false;
      this.btnStSum4.UseMnemonic = false;
      this.btnStSum4.UseVisualStyleBackColor = true;
      this.btnStSum4.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStSum4.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStSum4.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStSum3
      // 
      this.btnStSum3.BackColor = System.Drawing.SystemColors.Control;
      this.btnStSum3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStSum3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStSum3, "btnStSum3");
      this.btnStSum3.ForeColor = System.Drawing.Color.Black;
      this.btnStSum3.Name = "btnStSum3";
      this.btnStSum3.TabStop = false;
      this.btnStSum3.UseMnemonic = false;
      this.btnStSum3.UseVisualStyleBackColor = true;
      this.btnStSum3.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStSum3.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStSum3.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStMean
      // 
      this.btnStMean.BackColor = System.Drawing.SystemColors.Control;
      this.btnStMean.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStMean.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStMean, "btnStMean");
      this.btnStMean.ForeColor = System.Drawing.Color.Black;
      this.btnStMean.Name = "btnStMean";
      this.btnStMean.TabStop = false;
      this.btnStMean.UseMnemonic = false;
      this.btnStMean.UseVisualStyleBackColor = true;
      this.btnStMean.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStMean.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStMean.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStMax
      // 
      this.btnStMax.BackColor = System.Drawing.SystemColors.Control;
      this.btnStMax.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStMax, "btnStMax");
      this.btnStMax.ForeColor = System.Drawing.Color.Black;
      this.btnStMax.Name = "btnStMax";
      this.btnStMax.TabStop = false;
      this.btnStMax.UseMnemonic = false;
      this.btnStMax.UseVisualStyleBackColor = true;
      this.btnStMax.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStMax.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStMax.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStSum2
      // 
      this.btnStSum2.BackColor = System.Drawing.SystemColors.Control;
      this.btnStSum2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStSum2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStSum2, "btnStSum2");
      this.btnStSum2.ForeColor = System.Drawing.Color.Black;
      this.btnStSum2.Name = "btnStSum2";
      this.btnStSum2.TabStop = false;
      this.btnStSum2.UseMnemonic = false;
      this.btnStSum2.UseVisualStyleBackColor = true;
      this.btnStSum2.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStSum2.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStSum2.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStSum
      // 
      this.btnStSum.BackColor = System.Drawing.SystemColors.Control;
      this.btnStSum.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStSum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStSum, "btnStSum");
      this.btnStSum.ForeColor = System.Drawing.Color.Black;
      this.btnStSum.Name = "btnStSum";
      this.btnStSum.TabStop = false;
      this.btnStSum.UseMnemonic = false;
      this.btnStSum.UseVisualStyleBackColor = true;
      this.btnStSum.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStSum.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStSum.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStMinPos
      // 
      this.btnStMinPos.BackColor = System.Drawing.SystemColors.Control;
      this.btnStMinPos.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStMinPos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStMinPos, "btnStMinPos");
      this.btnStMinPos.ForeColor = System.Drawing.Color.Black;
      this.btnStMinPos.Name = "btnStMinPos";
      this.btnStMinPos.TabStop = false;
      this.btnStMinPos.UseMnemonic = false;
      this.btnStMinPos.UseVisualStyleBackColor = true;
      this.btnStMinPos.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStMinPos.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStMinPos.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStMin
      // 
      this.btnStMin.BackColor = System.Drawing.SystemColors.Control;
      this.btnStMin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStMin, "btnStMin");
      this.btnStMin.ForeColor = System.Drawing.Color.Black;
      this.btnStMin.Name = "btnStMin";
      this.btnStMin.TabStop = false;
      this.btnStMin.UseMnemonic = false;
      this.btnStMin.UseVisualStyleBackColor = true;
      this.btnStMin.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStMin.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStMin.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStCount
      // 
      this.btnStCount.BackColor = System.Drawing.SystemColors.Control;
      this.btnStCount.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStCount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStCount, "btnStCount");
      this.btnStCount.ForeColor = System.Drawing.Color.Black;
      this.btnStCount.Name = "btnStCount";
      this.btnStCount.TabStop = false;
      this.btnStCount.UseMnemonic = false;
      this.btnStCount.UseVisualStyleBackColor = true;
      this.btnStCount.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStCount.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStCount.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStCountDum
      // 
      this.btnStCountDum.BackColor = System.Drawing.SystemColors.Control;
      this.btnStCountDum.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStCountDum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStCountDum, "btnStCountDum");
      this.btnStCountDum.ForeColor = System.Drawing.Color.Black;
      this.btnStCountDum.Name = "btnStCountDum";
      this.btnStCountDum.TabStop = false;
      this.btnStCountDum.UseMnemonic = false;
      this.btnStCountDum.UseVisualStyleBackColor = true;
      this.btnStCountDum.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStCountDum.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStCountDum.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStStdErr
      // 
      this.btnStStdErr.BackColor = System.Drawing.SystemColors.Control;
      this.btnStStdErr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStStdErr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStStdErr, "btnStStdErr");
      this.btnStStdErr.ForeColor = System.Drawing.Color.Black;
      this.btnStStdErr.Name = "btnStStdErr";
      this.btnStStdErr.TabStop = false;
      this.btnStStdErr.UseMnemonic = false;
      this.btnStStdErr.UseVisualStyleBackColor = true;
      this.btnStStdErr.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStStdErr.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStStdErr.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStStdDev
      // 
      this.btnStStdDev.BackColor = System.Drawing.SystemColors.Control;
      this.btnStStdDev.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStStdDev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStStdDev, "btnStStdDev");
      this.btnStStdDev.ForeColor = System.Drawing.Color.Black;
      this.btnStStdDev.Name = "btnStStdDev";
      this.btnStStdDev.TabStop = false;
      this.btnStStdDev.UseMnemonic = false;
      this.btnStStdDev.UseVisualStyleBackColor = true;
      this.btnStStdDev.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStStdDev.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStStdDev.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStVariance
      // 
      this.btnStVariance.BackColor = System.Drawing.SystemColors.Control;
      this.btnStVariance.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStVariance.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStVariance, "btnStVariance");
      this.btnStVariance.ForeColor = System.Drawing.Color.Black;
      this.btnStVariance.Name = "btnStVariance";
      this.btnStVariance.TabStop = false;
      this.btnStVariance.UseMnemonic = false;
      this.btnStVariance.UseVisualStyleBackColor = true;
      this.btnStVariance.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStVariance.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStVariance.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnStRange
      // 
      this.btnStRange.BackColor = System.Drawing.SystemColors.Control;
      this.btnStRange.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnStRange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnStRange, "btnStRange");
      this.btnStRange.ForeColor = System.Drawing.Color.Black;
      this.btnStRange.Name = "btnStRange";
      this.btnStRange.TabStop = false;
      this.btnStRange.UseMnemonic = false;
      this.btnStRange.UseVisualStyleBackColor = true;
      this.btnStRange.Click += new System.EventHandler(this.btnStatsOperator_Click);
      this.btnStRange.MouseEnter += new System.EventHandler(this.btnStatsOperator_MouseEnter);
      this.btnStRange.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // tpOffset
      // 
      this.tpOffset.Controls.Add(this.label3);
      this.tpOffset.Controls.Add(this.btnOffset);
      this.tpOffset.Controls.Add(this.btnLast);
      this.tpOffset.Controls.Add(this.btnFirst);
      this.tpOffset.Controls.Add(this.btnAt);
      resources.ApplyResources(this.tpOffset, "tpOffset");
      this.tpOffset.Name = "tpOffset";
      this.tpOffset.UseVisualStyleBackColor = true;
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // btnOffset
      // 
      this.btnOffset.BackColor = System.Drawing.SystemColors.Control;
      this.btnOffset.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnOffset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnOffset, "btnOffset");
      this.btnOffset.ForeColor = System.Drawing.Color.Black;
      this.btnOffset.Name = "btnOffset";
      this.btnOffset.TabStop = false;
      this.btnOffset.UseMnemonic = false;
      this.btnOffset.UseVisualStyleBackColor = true;
      this.btnOffset.Click += new System.EventHandler(this.btnOffset_Click);
      this.btnOffset.MouseEnter += new System.EventHandler(this.btnOffset_MouseEnter);
      this.btnOffset.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnLast
      // 
      this.btnLast.BackColor = System.Drawing.SystemColors.Control;
      this.btnLast.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnLast, "btnLast");
      this.btnLast.ForeColor = System.Drawing.Color.Black;
      this.btnLast.Name = "btnLast";
      this.btnLast.TabStop = false;
      this.btnLast.UseMnemonic = false;
      this.btnLast.UseVisualStyleBackColor = true;
      this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
      this.btnLast.MouseEnter += new System.EventHandler(this.btnLast_MouseEnter);
      this.btnLast.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnFirst
      // 
      this.btnFirst.BackColor = System.Drawing.SystemColors.Control;
      this.btnFirst.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnFirst, "btnFirst");
      this.btnFirst.ForeColor = System.Drawing.Color.Black;
      this.btnFirst.Name = "btnFirst";
      this.btnFirst.TabStop = false;
      this.btnFirst.UseMnemonic = false;
      this.btnFirst.UseVisualStyleBackColor = true;
      this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
      this.btnFirst.MouseEnter += new System.EventHandler(this.btnFirst_MouseEnter);
      this.btnFirst.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAt
      // 
      this.btnAt.BackColor = System.Drawing.SystemColors.Control;
      this.btnAt.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAt, "btnAt");
      this.btnAt.ForeColor = System.Drawing.Color.Black;
      this.btnAt.Name = "btnAt";
      this.btnAt.TabStop = false;
      this.btnAt.UseMnemonic = false;
      this.btnAt.UseVisualStyleBackColor = true;
      this.btnAt.Click += new System.EventHandler(this.btnAt_Click);
      this.btnAt.MouseEnter += new System.EventHandler(this.btnAt_MouseEnter);
      this.btnAt.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // tpSurfaces
      // 
      this.tpSurfaces.Controls.Add(this.btnSideDist);
      this.tpSurfaces.Controls.Add(this.btnInsideDist);
      this.tpSurfaces.Controls.Add(this.btnDist);
      this.tpSurfaces.Controls.Add(this.btnSide);
      this.tpSurfaces.Controls.Add(this.btnInside);
      this.tpSurfaces.Controls.Add(this.btnIntersect);
      this.tpSurfaces.Controls.Add(this.label6);
      resources.ApplyResources(this.tpSurfaces, "tpSurfaces");
      this.tpSurfaces.Name = "tpSurfaces";
      this.tpSurfaces.UseVisualStyleBackColor = true;
      // 
      // btnSideDist
      // 
      this.btnSideDist.BackColor = System.Drawing.SystemColors.Control;
      this.btnSideDist.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSideDist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSideDist, "btnSideDist");
      this.btnSideDist.ForeColor = System.Drawing.Color.Black;
      this.btnSideDist.Name = "btnSideDist";
      this.btnSideDist.TabStop = false;
      this.btnSideDist.UseMnemonic = false;
      this.btnSideDist.UseVisualStyleBackColor = true;
      this.btnSideDist.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnSideDist.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnSideDist.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnInsideDist
      // 
      this.btnInsideDist.BackColor = System.Drawing.SystemColors.Control;
      this.btnInsideDist.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnInsideDist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnInsideDist, "btnInsideDist");
      this.btnInsideDist.ForeColor = System.Drawing.Color.Black;
      this.btnInsideDist.Name = "btnInsideDist";
      this.btnInsideDist.TabStop = false;
      this.btnInsideDist.UseMnemonic = false;
      this.btnInsideDist.UseVisualStyleBackColor = true;
      this.btnInsideDist.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnInsideDist.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnInsideDist.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDist
      // 
      this.btnDist.BackColor = System.Drawing.SystemColors.Control;
      this.btnDist.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDist, "btnDist");
      this.btnDist.ForeColor = System.Drawing.Color.Black;
      this.btnDist.Name = "btnDist";
      this.btnDist.TabStop = false;
      this.btnDist.UseMnemonic = false;
      this.btnDist.UseVisualStyleBackColor = true;
      this.btnDist.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnDist.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnDist.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSide
      // 
      this.btnSide.BackColor = System.Drawing.SystemColors.Control;
      this.btnSide.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnSide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnSide, "btnSide");
      this.btnSide.ForeColor = System.Drawing.Color.Black;
      this.btnSide.Name = "btnSide";
      this.btnSide.TabStop = false;
      this.btnSide.UseMnemonic = false;
      this.btnSide.UseVisualStyleBackColor = true;
      this.btnSide.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnSide.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnSide.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnInside
      // 
      this.btnInside.BackColor = System.Drawing.SystemColors.Control;
      this.btnInside.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnInside.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnInside, "btnInside");
      this.btnInside.ForeColor = System.Drawing.Color.Black;
      this.btnInside.Name = "btnInside";
      this.btnInside.TabStop = false;
      this.btnInside.UseMnemonic = false;
      this.btnInside.UseVisualStyleBackColor = true;
      this.btnInside.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnInside.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnInside.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnIntersect
      // 
      this.btnIntersect.BackColor = System.Drawing.SystemColors.Control;
      this.btnIntersect.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnIntersect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnIntersect, "btnIntersect");
      this.btnIntersect.ForeColor = System.Drawing.Color.Black;
      this.btnIntersect.Name = "btnIntersect";
      this.btnIntersect.TabStop = false;
      this.btnIntersect.UseMnemonic = false;
      this.btnIntersect.UseVisualStyleBackColor = true;
      this.btnIntersect.Click += new System.EventHandler(this.btnSurfaceOperator_Click);
      this.btnIntersect.MouseEnter += new System.EventHandler(this.btnSurfaceOperator_MouseEnter);
      this.btnIntersect.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // tpDate
      // 
      this.tpDate.Controls.Add(this.label1);
      this.tpDate.Controls.Add(this.lbJulianDate);
      this.tpDate.Controls.Add(this.btnDateDay);
      this.tpDate.Controls.Add(this.btnDateMonth);
      this.tpDate.Controls.Add(this.btnDateYear);
      this.tpDate.Controls.Add(this.btnDate);
      this.tpDate.Controls.Add(this.lbDayFormat);
      this.tpDate.Controls.Add(this.lbDay);
      this.tpDate.Controls.Add(this.lbMonthFormat);
      this.tpDate.Controls.Add(this.lbMonth);
      this.tpDate.Controls.Add(this.lbYearFormat);
      this.tpDate.Controls.Add(this.lbYear);
      this.tpDate.Controls.Add(this.lbDateConverstionFunctions);
      this.tpDate.Controls.Add(this.btnDateToLong);
      this.tpDate.Controls.Add(this.btnDateFromLong);
      this.tpDate.Controls.Add(this.lbFractionalDateFormat2);
      this.tpDate.Controls.Add(this.lbFractionalDate2);
      this.tpDate.Controls.Add(this.lbFractionalDateFormat1);
      this.tpDate.Controls.Add(this.lbFractionalDate1);
      resources.ApplyResources(this.tpDate, "tpDate");
      this.tpDate.Name = "tpDate";
      this.tpDate.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Gray;
      this.label1.Name = "label1";
      // 
      // lbJulianDate
      // 
      resources.ApplyResources(this.lbJulianDate, "lbJulianDate");
      this.lbJulianDate.Name = "lbJulianDate";
      // 
      // btnDateDay
      // 
      this.btnDateDay.BackColor = System.Drawing.SystemColors.Control;
      this.btnDateDay.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDateDay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDateDay, "btnDateDay");
      this.btnDateDay.ForeColor = System.Drawing.Color.Black;
      this.btnDateDay.Name = "btnDateDay";
      this.btnDateDay.TabStop = false;
      this.btnDateDay.UseMnemonic = false;
      this.btnDateDay.UseVisualStyleBackColor = true;
      this.btnDateDay.Click += new System.EventHandler(this.btnDateDay_Click);
      this.btnDateDay.MouseEnter += new System.EventHandler(this.btnDateDay_MouseEnter);
      this.btnDateDay.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDateMonth
      // 
      this.btnDateMonth.BackColor = System.Drawing.SystemColors.Control;
      this.btnDateMonth.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDateMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDateMonth, "btnDateMonth");
      this.btnDateMonth.ForeColor = System.Drawing.Color.Black;
      this.btnDateMonth.Name = "btnDateMonth";
      this.btnDateMonth.TabStop = false;
      this.btnDateMonth.UseMnemonic = false;
      this.btnDateMonth.UseVisualStyleBackColor = true;
      this.btnDateMonth.Click += new System.EventHandler(this.btnDateMonth_Click);
      this.btnDateMonth.MouseEnter += new System.EventHandler(this.btnDateMonth_MouseEnter);
      this.btnDateMonth.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDateYear
      // 
      this.btnDateYear.BackColor = System.Drawing.SystemColors.Control;
      this.btnDateYear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDateYear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDateYear, "btnDateYear");
      this.btnDateYear.ForeColor = System.Drawing.Color.Black;
      this.btnDateYear.Name = "btnDateYear";
      this.btnDateYear.TabStop = false;
      this.btnDateYear.UseMnemonic = false;
      this.btnDateYear.UseVisualStyleBackColor = true;
      this.btnDateYear.Click += new System.EventHandler(this.btnDateYear_Click);
      this.btnDateYear.MouseEnter += new System.EventHandler(this.btnDateYear_MouseEnter);
      this.btnDateYear.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDate
      // 
      this.btnDate.BackColor = System.Drawing.SystemColors.Control;
      this.btnDate.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDate, "btnDate");
      this.btnDate.ForeColor = System.Drawing.Color.Black;
      this.btnDate.Name = "btnDate";
      this.btnDate.TabStop = false;
      this.btnDate.UseMnemonic = false;
      this.btnDate.UseVisualStyleBackColor = true;
      this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
      this.btnDate.MouseEnter += new System.EventHandler(this.btnDate_MouseEnter);
      this.btnDate.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbDayFormat
      // 
      resources.ApplyResources(this.lbDayFormat, "lbDayFormat");
      this.lbDayFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbDayFormat.Name = "lbDayFormat";
      // 
      // lbDay
      // 
      resources.ApplyResources(this.lbDay, "lbDay");
      this.lbDay.Name = "lbDay";
      // 
      // lbMonthFormat
      // 
      resources.ApplyResources(this.lbMonthFormat, "lbMonthFormat");
      this.lbMonthFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbMonthFormat.Name = "lbMonthFormat";
      // 
      // lbMonth
      // 
      resources.ApplyResources(this.lbMonth, "lbMonth");
      this.lbMonth.Name = "lbMonth";
      // 
      // lbYearFormat
      // 
      resources.ApplyResources(this.lbYearFormat, "lbYearFormat");
      this.lbYearFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbYearFormat.Name = "lbYearFormat";
      // 
      // lbYear
      // 
      resources.ApplyResources(this.lbYear, "lbYear");
      this.lbYear.Name = "lbYear";
      // 
      // lbDateConverstionFunctions
      // 
      resources.ApplyResources(this.lbDateConverstionFunctions, "lbDateConverstionFunctions");
      this.lbDateConverstionFunctions.Name = "lbDateConverstionFunctions";
      // 
      // btnDateToLong
      // 
      this.btnDateToLong.BackColor = System.Drawing.SystemColors.Control;
      this.btnDateToLong.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDateToLong.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDateToLong, "btnDateToLong");
      this.btnDateToLong.ForeColor = System.Drawing.Color.Black;
      this.btnDateToLong.Name = "btnDateToLong";
      this.btnDateToLong.TabStop = false;
      this.btnDateToLong.UseMnemonic = false;
      this.btnDateToLong.UseVisualStyleBackColor = true;
      this.btnDateToLong.Click += new System.EventHandler(this.btnDateToLong_Click);
      this.btnDateToLong.MouseEnter += new System.EventHandler(this.btnDateToLong_MouseEnter);
      this.btnDateToLong.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnDateFromLong
      // 
      this.btnDateFromLong.BackColor = System.Drawing.SystemColors.Control;
      this.btnDateFromLong.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDateFromLong.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDateFromLong, "btnDateFromLong");
      this.btnDateFromLong.ForeColor = System.Drawing.Color.Black;
      this.btnDateFromLong.Name = "btnDateFromLong";
      this.btnDateFromLong.TabStop = false;
      this.btnDateFromLong.UseMnemonic = false;
      this.btnDateFromLong.UseVisualStyleBackColor = true;
      this.btnDateFromLong.Click += new System.EventHandler(this.btnDateFromLong_Click);
      this.btnDateFromLong.MouseEnter += new System.EventHandler(this.btnDateFromLong_MouseEnter);
      this.btnDateFromLong.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbFractionalDateFormat2
      // 
      resources.ApplyResources(this.lbFractionalDateFormat2, "lbFractionalDateFormat2");
      this.lbFractionalDateFormat2.ForeColor = System.Drawing.Color.Gray;
      this.lbFractionalDateFormat2.Name = "lbFractionalDateFormat2";
      // 
      // lbFractionalDate2
      // 
      resources.ApplyResources(this.lbFractionalDate2, "lbFractionalDate2");
      this.lbFractionalDate2.Name = "lbFractionalDate2";
      // 
      // lbFractionalDateFormat1
      // 
      resources.ApplyResources(this.lbFractionalDateFormat1, "lbFractionalDateFormat1");
      this.lbFractionalDateFormat1.ForeColor = System.Drawing.Color.Gray;
      this.lbFractionalDateFormat1.Name = "lbFractionalDateFormat1";
      // 
      // lbFractionalDate1
      // 
      resources.ApplyResources(this.lbFractionalDate1, "lbFractionalDate1");
      this.lbFractionalDate1.Name = "lbFractionalDate1";
      // 
      // tpTime
      // 
      this.tpTime.Controls.Add(this.lbSecondTimeFormat);
      this.tpTime.Controls.Add(this.lbSecondTime);
      this.tpTime.Controls.Add(this.lbIntegerSecondFormat);
      this.tpTime.Controls.Add(this.lbIntegerSecond);
      this.tpTime.Controls.Add(this.btnTimeSec);
      this.tpTime.Controls.Add(this.btnTimeMin);
      this.tpTime.Controls.Add(this.btnTimeHour);
      this.tpTime.Controls.Add(this.btnTime);
      this.tpTime.Controls.Add(this.lbSecondFormat);
      this.tpTime.Controls.Add(this.lbSecond);
      this.tpTime.Controls.Add(this.lbMinuteFormat);
      this.tpTime.Controls.Add(this.lbMinute);
      this.tpTime.Controls.Add(this.lbHourFormat);
      this.tpTime.Controls.Add(this.lbHour);
      this.tpTime.Controls.Add(this.lbTimeConversionFunctions);
      this.tpTime.Controls.Add(this.btnTimeFromSeconds);
      this.tpTime.Controls.Add(this.btnTimeToSeconds);
      this.tpTime.Controls.Add(this.btnTimeFromLong);
      this.tpTime.Controls.Add(this.btnTimeToLong);
      this.tpTime.Controls.Add(this.lbFractionalTimeFormat3);
      this.tpTime.Controls.Add(this.lbFractionalTime3);
      this.tpTime.Controls.Add(this.lbFractionalTimeFormat2);
      this.tpTime.Controls.Add(this.lbFractionalTime2);
      this.tpTime.Controls.Add(this.lbFractionalTimeFormat1);
      this.tpTime.Controls.Add(this.lbFractionalTime1);
      resources.ApplyResources(this.tpTime, "tpTime");
      this.tpTime.Name = "tpTime";
      this.tpTime.UseVisualStyleBackColor = true;
      // 
      // lbSecondTimeFormat
      // 
      resources.ApplyResources(this.lbSecondTimeFormat, "lbSecondTimeFormat");
      this.lbSecondTimeFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbSecondTimeFormat.Name = "lbSecondTimeFormat";
      // 
      // lbSecondTime
      // 
      resources.ApplyResources(this.lbSecondTime, "lbSecondTime");
      this.lbSecondTime.Name = "lbSecondTime";
      // 
      // lbIntegerSecondFormat
      // 
      resources.ApplyResources(this.lbIntegerSecondFormat, "lbIntegerSecondFormat");
      this.lbIntegerSecondFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbIntegerSecondFormat.Name = "lbIntegerSecondFormat";
      // 
      // lbIntegerSecond
      // 
      resources.ApplyResources(this.lbIntegerSecond, "lbIntegerSecond");
      this.lbIntegerSecond.Name = "lbIntegerSecond";
      // 
      // btnTimeSec
      // 
      this.btnTimeSec.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeSec.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeSec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeSec, "btnTimeSec");
      this.btnTimeSec.ForeColor = System.Drawing.Color.Black;
      this.btnTimeSec.Name = "btnTimeSec";
      this.btnTimeSec.TabStop = false;
      this.btnTimeSec.UseMnemonic = false;
      this.btnTimeSec.UseVisualStyleBackColor = true;
      this.btnTimeSec.Click += new System.EventHandler(this.btnTimeSec_Click);
      this.btnTimeSec.MouseEnter += new System.EventHandler(this.btnTimeSec_MouseEnter);
      this.btnTimeSec.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTimeMin
      // 
      this.btnTimeMin.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeMin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeMin, "btnTimeMin");
      this.btnTimeMin.ForeColor = System.Drawing.Color.Black;
      this.btnTimeMin.Name = "btnTimeMin";
      this.btnTimeMin.TabStop = false;
      this.btnTimeMin.UseMnemonic = false;
      this.btnTimeMin.UseVisualStyleBackColor = true;
      this.btnTimeMin.Click += new System.EventHandler(this.btnTimeMin_Click);
      this.btnTimeMin.MouseEnter += new System.EventHandler(this.btnTimeMin_MouseEnter);
      this.btnTimeMin.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTimeHour
      // 
      this.btnTimeHour.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeHour.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeHour.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeHour, "btnTimeHour");
      this.btnTimeHour.ForeColor = System.Drawing.Color.Black;
      this.btnTimeHour.Name = "btnTimeHour";
      this.btnTimeHour.TabStop = false;
      this.btnTimeHour.UseMnemonic = false;
      this.btnTimeHour.UseVisualStyleBackColor = true;
      this.btnTimeHour.Click += new System.EventHandler(this.btnTimeHour_Click);
      this.btnTimeHour.MouseEnter += new System.EventHandler(this.btnTimeHour_MouseEnter);
      this.btnTimeHour.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTime
      // 
      this.btnTime.BackColor = System.Drawing.SystemColors.Control;
      this.btnTime.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTime, "btnTime");
      this.btnTime.ForeColor = System.Drawing.Color.Black;
      this.btnTime.Name = "btnTime";
      this.btnTime.TabStop = false;
      this.btnTime.UseMnemonic = false;
      this.btnTime.UseVisualStyleBackColor = true;
      this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
      this.btnTime.MouseEnter += new System.EventHandler(this.btnTime_MouseEnter);
      this.btnTime.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbSecondFormat
      // 
      resources.ApplyResources(this.lbSecondFormat, "lbSecondFormat");
      this.lbSecondFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbSecondFormat.Name = "lbSecondFormat";
      // 
      // lbSecond
      // 
      resources.ApplyResources(this.lbSecond, "lbSecond");
      this.lbSecond.Name = "lbSecond";
      // 
      // lbMinuteFormat
      // 
      resources.ApplyResources(this.lbMinuteFormat, "lbMinuteFormat");
      this.lbMinuteFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbMinuteFormat.Name = "lbMinuteFormat";
      // 
      // lbMinute
      // 
      resources.ApplyResources(this.lbMinute, "lbMinute");
      this.lbMinute.Name = "lbMinute";
      // 
      // lbHourFormat
      // 
      resources.ApplyResources(this.lbHourFormat, "lbHourFormat");
      this.lbHourFormat.ForeColor = System.Drawing.Color.Gray;
      this.lbHourFormat.Name = "lbHourFormat";
      // 
      // lbHour
      // 
      resources.ApplyResources(this.lbHour, "lbHour");
      this.lbHour.Name = "lbHour";
      // 
      // lbTimeConversionFunctions
      // 
      resources.ApplyResources(this.lbTimeConversionFunctions, "lbTimeConversionFunctions");
      this.lbTimeConversionFunctions.Name = "lbTimeConversionFunctions";
      // 
      // btnTimeFromSeconds
      // 
      this.btnTimeFromSeconds.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeFromSeconds.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeFromSeconds.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeFromSeconds, "btnTimeFromSeconds");
      this.btnTimeFromSeconds.ForeColor = System.Drawing.Color.Black;
      this.btnTimeFromSeconds.Name = "btnTimeFromSeconds";
      this.btnTimeFromSeconds.TabStop = false;
      this.btnTimeFromSeconds.UseMnemonic = false;
      this.btnTimeFromSeconds.UseVisualStyleBackColor = true;
      this.btnTimeFromSeconds.Click += new System.EventHandler(this.btnTimeFromSeconds_Click);
      this.btnTimeFromSeconds.MouseEnter += new System.EventHandler(this.btnTimeFromSeconds_MouseEnter);
      this.btnTimeFromSeconds.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTimeToSeconds
      // 
      this.btnTimeToSeconds.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeToSeconds.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeToSeconds.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeToSeconds, "btnTimeToSeconds");
      this.btnTimeToSeconds.ForeColor = System.Drawing.Color.Black;
      this.btnTimeToSeconds.Name = "btnTimeToSeconds";
      this.btnTimeToSeconds.TabStop = false;
      this.btnTimeToSeconds.UseMnemonic = false;
      this.btnTimeToSeconds.UseVisualStyleBackColor = true;
      this.btnTimeToSeconds.Click += new System.EventHandler(this.btnTimeToSeconds_Click);
      this.btnTimeToSeconds.MouseEnter += new System.EventHandler(this.btnTimeToSeconds_MouseEnter);
      this.btnTimeToSeconds.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTimeFromLong
      // 
      this.btnTimeFromLong.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeFromLong.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeFromLong.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeFromLong, "btnTimeFromLong");
      this.btnTimeFromLong.ForeColor = System.Drawing.Color.Black;
      this.btnTimeFromLong.Name = "btnTimeFromLong";
      this.btnTimeFromLong.TabStop = false;
      this.btnTimeFromLong.UseMnemonic = false;
      this.btnTimeFromLong.UseVisualStyleBackColor = true;
      this.btnTimeFromLong.Click += new System.EventHandler(this.btnTimeFromLong_Click);
      this.btnTimeFromLong.MouseEnter += new System.EventHandler(this.btnTimeFromLong_MouseEnter);
      this.btnTimeFromLong.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnTimeToLong
      // 
      this.btnTimeToLong.BackColor = System.Drawing.SystemColors.Control;
      this.btnTimeToLong.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnTimeToLong.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnTimeToLong, "btnTimeToLong");
      this.btnTimeToLong.ForeColor = System.Drawing.Color.Black;
      this.btnTimeToLong.Name = "btnTimeToLong";
      this.btnTimeToLong.TabStop = false;
      this.btnTimeToLong.UseMnemonic = false;
      this.btnTimeToLong.UseVisualStyleBackColor = true;
      this.btnTimeToLong.Click += new System.EventHandler(this.btnTimeToLong_Click);
      this.btnTimeToLong.MouseEnter += new System.EventHandler(this.btnTimeToLong_MouseEnter);
      this.btnTimeToLong.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // lbFractionalTimeFormat3
      // 
      resources.ApplyResources(this.lbFractionalTimeFormat3, "lbFractionalTimeFormat3");
      this.lbFractionalTimeFormat3.ForeColor = System.Drawing.Color.Gray;
      this.lbFractionalTimeFormat3.Name = "lbFractionalTimeFormat3";
      // 
      // lbFractionalTime3
      // 
      resources.ApplyResources(this.lbFractionalTime3, "lbFractionalTime3");
      this.lbFractionalTime3.Name = "lbFractionalTime3";
      // 
      // lbFractionalTimeFormat2
      // 
      resources.ApplyResources(this.lbFractionalTimeFormat2, "lbFractionalTimeFormat2");
      this.lbFractionalTimeFormat2.ForeColor = System.Drawing.Color.Gray;
      this.lbFractionalTimeFormat2.Name = "lbFractionalTimeFormat2";
      // 
      // lbFractionalTime2
      // 
      resources.ApplyResources(this.lbFractionalTime2, "lbFractionalTime2");
      this.lbFractionalTime2.Name = "lbFractionalTime2";
      // 
      // lbFractionalTimeFormat1
      // 
      resources.ApplyResources(this.lbFractionalTimeFormat1, "lbFractionalTimeFormat1");
      this.lbFractionalTimeFormat1.ForeColor = System.Drawing.Color.Gray;
      this.lbFractionalTimeFormat1.Name = "lbFractionalTimeFormat1";
      // 
      // lbFractionalTime1
      // 
      resources.ApplyResources(this.lbFractionalTime1, "lbFractionalTime1");
      this.lbFractionalTime1.Name = "lbFractionalTime1";
      // 
      // rtbInput
      // 
      resources.ApplyResources(this.rtbInput, "rtbInput");
      this.rtbInput.Name = "rtbInput";
      this.rtbInput.TextChanged += new System.EventHandler(this.rtbInput_TextChanged);
      this.rtbInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbInput_KeyDown);
      // 
      // lbInput
      // 
      resources.ApplyResources(this.lbInput, "lbInput");
      this.lbInput.Name = "lbInput";
      // 
      // fileEdit_ExpressionFile
      // 
      resources.ApplyResources(this.fileEdit_ExpressionFile, "fileEdit_ExpressionFile");
      this.fileEdit_ExpressionFile.BrowseListItems = null;
      this.fileEdit_ExpressionFile.ErrorProviderBuddy = null;
      this.fileEdit_ExpressionFile.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Used;
      this.fileEdit_ExpressionFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(Ixritra.GX.Controls.Helpers.FileFilters.Expression))
    };
      this.fileEdit_ExpressionFile.INIComponent = null;
      this.fileEdit_ExpressionFile.Name = "fileEdit_ExpressionFile";
      this.fileEdit_ExpressionFile.Required = false;
      this.fileEdit_ExpressionFile.RequiredFileExtension = "";
      this.fileEdit_ExpressionFile.TextChanged += new System.EventHandler(this.fileEdit_ExpressionFile_TextChanged);
      // 
      // label_ExpressionFile
      // 
      this.label_ExpressionFile.BuddyControl = this.fileEdit_ExpressionFile;
      resources.ApplyResources(this.label_ExpressionFile, "label_ExpressionFile");
      this.label_ExpressionFile.Name = "label_ExpressionFile";
      // 
      // btnLoad
      // 
      resources.ApplyResources(this.btnLoad, "btnLoad");
      this.btnLoad.Name = "btnLoad";
      this.btnLoad.UseVisualStyleBackColor = true;
      this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
      this.btnLoad.MouseEnter += new System.EventHandler(this.btnLoad_MouseEnter);
      this.btnLoad.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnSave
      // 
      resources.ApplyResources(this.btnSave, "btnSave");
      this.btnSave.Name = "btnSave";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      this.btnSave.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
      this.btnSave.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // pAssignIdentifiers
      // 
      resources.ApplyResources(this.pAssignIdentifiers, "pAssignIdentifiers");
      this.pAssignIdentifiers.BackColor = System.Drawing.SystemColors.Window;
      this.pAssignIdentifiers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pAssignIdentifiers.Name = "pAssignIdentifiers";
      this.pAssignIdentifiers.TabStop = true;
      this.pAssignIdentifiers.MouseHover += new System.EventHandler(this.pAssignIdentifiers_MouseHover);
      // 
      // pMathButtons
      // 
      resources.ApplyResources(this.pMathButtons, "pMathButtons");
      this.pMathButtons.Controls.Add(this.btnAddVar);
      this.pMathButtons.Controls.Add(this.btnPi);
      this.pMathButtons.Controls.Add(this.btnE);
      this.pMathButtons.Controls.Add(this.btnDummy);
      this.pMathButtons.Controls.Add(this.btnSqrt);
      this.pMathButtons.Controls.Add(this.btnEqual);
      this.pMathButtons.Controls.Add(this.btnOpenParentheses);
      this.pMathButtons.Controls.Add(this.btnExponent);
      this.pMathButtons.Controls.Add(this.btnCloseParentheses);
      this.pMathButtons.Controls.Add(this.tcMathButtons);
      this.pMathButtons.Controls.Add(this.btnDivision);
      this.pMathButtons.Controls.Add(this.btnMinus);
      this.pMathButtons.Controls.Add(this.btnMultiplication);
      this.pMathButtons.Controls.Add(this.btnPlus);
      this.pMathButtons.Controls.Add(this.btnModularDivision);
      this.pMathButtons.Name = "pMathButtons";
      // 
      // btnDummy
      // 
      this.btnDummy.BackColor = System.Drawing.SystemColors.Control;
      this.btnDummy.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnDummy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnDummy, "btnDummy");
      this.btnDummy.ForeColor = System.Drawing.Color.Black;
      this.btnDummy.Name = "btnDummy";
      this.btnDummy.TabStop = false;
      this.btnDummy.UseMnemonic = false;
      this.btnDummy.UseVisualStyleBackColor = true;
      this.btnDummy.Click += new System.EventHandler(this.btnDummy_Click);
      this.btnDummy.MouseEnter += new System.EventHandler(this.btnDummy_MouseEnter);
      this.btnDummy.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnEqual
      // 
      this.btnEqual.BackColor = System.Drawing.SystemColors.Control;
      this.btnEqual.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnEqual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnEqual, "btnEqual");
      this.btnEqual.ForeColor = System.Drawing.Color.Black;
      this.btnEqual.Name = "btnEqual";
      this.btnEqual.TabStop = false;
      this.btnEqual.UseMnemonic = false;
      this.btnEqual.UseVisualStyleBackColor = true;
      this.btnEqual.Click += new System.EventHandler(this.btnEqual_Click);
      this.btnEqual.MouseEnter += new System.EventHandler(this.btnEqual_MouseEnter);
      this.btnEqual.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // epInput
      // 
      this.epInput.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.epInput.ContainerControl = this;
      // 
      // btnAddVoxel
      // 
      this.btnAddVoxel.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddVoxel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAddVoxel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAddVoxel, "btnAddVoxel");
      this.btnAddVoxel.ForeColor = System.Drawing.Color.Black;
      this.btnAddVoxel.Name = "btnAddVoxel";
      this.btnAddVoxel.UseMnemonic = false;
      this.btnAddVoxel.UseVisualStyleBackColor = true;
      this.btnAddVoxel.Click += new System.EventHandler(this.btnAddVoxel_Click);
      this.btnAddVoxel.MouseEnter += new System.EventHandler(this.btnAddVoxel_MouseEnter);
      this.btnAddVoxel.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAddGrid
      // 
      this.btnAddGrid.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddGrid.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAddGrid.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAddGrid, "btnAddGrid");
      this.btnAddGrid.ForeColor = System.Drawing.Color.Black;
      this.btnAddGrid.Name = "btnAddGrid";
      this.btnAddGrid.UseMnemonic = false;
      this.btnAddGrid.UseVisualStyleBackColor = true;
      this.btnAddGrid.Click += new System.EventHandler(this.btnAddGrid_Click);
      this.btnAddGrid.MouseEnter += new System.EventHandler(this.btnAddGrid_MouseEnter);
      this.btnAddGrid.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAddChannel
      // 
      resources.ApplyResources(this.btnAddChannel, "btnAddChannel");
      this.btnAddChannel.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddChannel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAddChannel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      this.btnAddChannel.ForeColor = System.Drawing.Color.Black;
      this.btnAddChannel.Name = "btnAddChannel";
      this.btnAddChannel.UseMnemonic = false;
      this.btnAddChannel.UseVisualStyleBackColor = true;
      this.btnAddChannel.Click += new System.EventHandler(this.btnAddChannel_Click);
      this.btnAddChannel.MouseEnter += new System.EventHandler(this.btnAddChannel_MouseEnter);
      this.btnAddChannel.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // gbBuildExpression
      // 
      resources.ApplyResources(this.gbBuildExpression, "gbBuildExpression");
      this.gbBuildExpression.Name = "gbBuildExpression";
      this.gbBuildExpression.TabStop = false;
      // 
      // tt
      // 
      this.tt.AutoPopDelay = 9400000;
      this.tt.InitialDelay = 0;
      this.tt.ReshowDelay = 0;
      // 
      // cmbCommonTasks
      // 
      resources.ApplyResources(this.cmbCommonTasks, "cmbCommonTasks");
      this.cmbCommonTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbCommonTasks.FormattingEnabled = true;
      this.cmbCommonTasks.Name = "cmbCommonTasks";
      this.cmbCommonTasks.SelectedValueChanged += new System.EventHandler(this.cmbCommonTasks_SelectedValueChanged);
      this.cmbCommonTasks.LostFocus += new System.EventHandler(this.cmbCommonTasks_LostFocus);
      // 
      // lbCommonTasks
      // 
      resources.ApplyResources(this.lbCommonTasks, "lbCommonTasks");
      this.lbCommonTasks.BackColor = System.Drawing.SystemColors.Control;
      this.lbCommonTasks.Name = "lbCommonTasks";
      // 
      // rtbInstructions1
      // 
      resources.ApplyResources(this.rtbInstructions1, "rtbInstructions1");
      this.rtbInstructions1.BackColor = System.Drawing.SystemColors.Control;
      this.rtbInstructions1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtbInstructions1.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.rtbInstructions1.ForeColor = System.Drawing.Color.Gray;
      this.rtbInstructions1.Name = "rtbInstructions1";
      this.rtbInstructions1.ReadOnly = true;
      this.rtbInstructions1.TabStop = false;
      // 
      // rtbInstructions2
      // 
      resources.ApplyResources(this.rtbInstructions2, "rtbInstructions2");
      this.rtbInstructions2.BackColor = System.Drawing.SystemColors.Control;
      this.rtbInstructions2.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rtbInstructions2.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.rtbInstructions2.ForeColor = System.Drawing.Color.Gray;
      this.rtbInstructions2.Name = "rtbInstructions2";
      this.rtbInstructions2.ReadOnly = true;
      this.rtbInstructions2.TabStop = false;
      // 
      // btnCollapse
      // 
      resources.ApplyResources(this.btnCollapse, "btnCollapse");
      this.btnCollapse.Image = global::Ixritra.GX.Properties.Resources.upcenter;
      this.btnCollapse.Name = "btnCollapse";
      this.btnCollapse.UseVisualStyleBackColor = true;
      this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
      this.btnCollapse.MouseEnter += new System.EventHandler(this.btnCollapse_MouseEnter);
      this.btnCollapse.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // gbSeparator1
      // 
      resources.ApplyResources(this.gbSeparator1, "gbSeparator1");
      this.gbSeparator1.Name = "gbSeparator1";
      this.gbSeparator1.TabStop = false;
      // 
      // gbSeparator2
      // 
      resources.ApplyResources(this.gbSeparator2, "gbSeparator2");
      this.gbSeparator2.Name = "gbSeparator2";
      this.gbSeparator2.TabStop = false;
      // 
      // pBottomSection
      // 
      resources.ApplyResources(this.pBottomSection, "pBottomSection");
      this.pBottomSection.Controls.Add(this.definitionTableLabel);
      this.pBottomSection.Controls.Add(this.gbSeparator2);
      this.pBottomSection.Controls.Add(this.gbSeparator1);
      this.pBottomSection.Controls.Add(this.rtbInstructions2);
      this.pBottomSection.Controls.Add(this.cmbCommonTasks);
      this.pBottomSection.Controls.Add(this.pAssignIdentifiers);
      this.pBottomSection.Controls.Add(this.btnSave);
      this.pBottomSection.Controls.Add(this.btnLoad);
      this.pBottomSection.Controls.Add(this.fileEdit_ExpressionFile);
      this.pBottomSection.Controls.Add(this.lbCommonTasks);
      this.pBottomSection.Controls.Add(this.label_ExpressionFile);
      this.pBottomSection.Name = "pBottomSection";
      // 
      // definitionTableLabel
      // 
      this.definitionTableLabel.BackColor = System.Drawing.SystemColors.Control;
      this.definitionTableLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.definitionTableLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.definitionTableLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.definitionTableLabel, "definitionTableLabel");
      this.definitionTableLabel.Name = "definitionTableLabel";
      this.definitionTableLabel.ReadOnly = true;
      this.definitionTableLabel.TabStop = false;
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "MATHEXPRESSIONBUILDER";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
      // 
      // btnAddSurface
      // 
      this.btnAddSurface.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddSurface.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAddSurface.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAddSurface, "btnAddSurface");
      this.btnAddSurface.ForeColor = System.Drawing.Color.Black;
      this.btnAddSurface.Name = "btnAddSurface";
      this.btnAddSurface.UseMnemonic = false;
      this.btnAddSurface.UseVisualStyleBackColor = true;
      this.btnAddSurface.Click += new System.EventHandler(this.btnAddSurface_Click);
      this.btnAddSurface.MouseEnter += new System.EventHandler(this.btnAddSurface_MouseEnter);
      this.btnAddSurface.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // btnAtan2
      // 
      this.btnAtan2.BackColor = System.Drawing.SystemColors.Control;
      this.btnAtan2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
      this.btnAtan2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.btnAtan2, "btnAtan2");
      this.btnAtan2.ForeColor = System.Drawing.Color.Black;
      this.btnAtan2.Name = "btnAtan2";
      this.btnAtan2.TabStop = false;
      this.btnAtan2.UseMnemonic = false;
      this.btnAtan2.UseVisualStyleBackColor = true;
      this.btnAtan2.Click += new System.EventHandler(this.btnAtan2_Click);
      this.btnAtan2.MouseEnter += new System.EventHandler(this.btnAtan2_MouseEnter);
      this.btnAtan2.MouseLeave += new System.EventHandler(this.btnOperator_MouseLeave);
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnAddSurface);
      this.Controls.Add(this.btnCollapse);
      this.Controls.Add(this.m_panelButtons);
      this.Controls.Add(this.pBottomSection);
      this.Controls.Add(this.btnAddVoxel);
      this.Controls.Add(this.rtbInput);
      this.Controls.Add(this.rtbInstructions1);
      this.Controls.Add(this.pMathButtons);
      this.Controls.Add(this.gbBuildExpression);
      this.Controls.Add(this.btnAddChannel);
      this.Controls.Add(this.lbInput);
      this.Controls.Add(this.btnAddGrid);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.Name = "MathExpressionBuilder";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.MouseHover += new System.EventHandler(this.MathExpressionBuilder_MouseHover);
      this.m_panelButtons.ResumeLayout(false);
      this.tpSpecial.ResumeLayout(false);
      this.tpSpecial.PerformLayout();
      this.tpStandard.ResumeLayout(false);
      this.tpStandard.PerformLayout();
      this.tcMathButtons.ResumeLayout(false);
      this.tpString.ResumeLayout(false);
      this.tpString.PerformLayout();
      this.tpTrig.ResumeLayout(false);
      this.tpTrig.PerformLayout();
      this.tpStats.ResumeLayout(false);
      this.tpStats.PerformLayout();
      this.tpOffset.ResumeLayout(false);
      this.tpOffset.PerformLayout();
      this.tpSurfaces.ResumeLayout(false);
      this.tpSurfaces.PerformLayout();
      this.tpDate.ResumeLayout(false);
      this.tpDate.PerformLayout();
      this.tpTime.ResumeLayout(false);
      this.tpTime.PerformLayout();
      this.pMathButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.epInput)).EndInit();
      this.pBottomSection.ResumeLayout(false);
      this.pBottomSection.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
