/*
 * Shows a dialog that collects colour-bar settings and draws a numeric colour bar, with an
 * optional title and subtitle, onto a map view. Run stores the view, the colour legend and the
 * group name in fields, then either shows the dialog (interactive) or loads saved INI values into
 * the controls. If the result is OK, it calls Execute, which validates, opens a generated group on
 * the view and calls PlotBar to read the controls and draw. The INI component binds each control
 * to a named parameter in the NUMERIC_COLOURBAR group, and the OK button handler writes the
 * current values back to disk. hBaseMVIEW, hITR and strGroup are assigned only in Run, so Execute
 * and PlotBar depend on Run having set them first.
 */
#region Using directives


using System;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
	
#endregion // Using

namespace Ixritra.GX.Map {
	/// <summary>
	/// Plot a Colour bar to the current map.
	/// </summary>
	/// <remarks>
	///  <p><code>
	///  Automated Command Line Parameters for map.plotcolourbar:
	///  map.plotcolourbar(
	///  	DECIMALS,
	///  	POST_MINMAX,
	///  	ANNOTATION_SIZE,
	///  	BOXHEIGHT,
	///  	BOXWIDTH,
	///  	MAXHEIGHT,
	///  	X,
	///  	Y,
	///  	TITLE,
	///  	SUBTITLE)
	///  </code></p>
	///  <dl>
	///  <dt><b>DECIMALS</b></dt>
	/// <dd>[Numeric colour bar]
	///  Number of decimals in the annotation</dd>
	///  <dt><b>POST_MINMAX</b></dt>
	/// <dd>[Numeric colour bar]
	///  Post min/max symbols<br/>
	///  Values:<br/>
	///  0: Not posted<br/>
	///  1: POST_MINMAX</dd>
	///  <dt><b>ANNOTATION_SIZE</b></dt>
	/// <dd>[Numeric colour bar]
	///  Height of the annotation</dd>
	///  <dt><b>BOXHEIGHT</b></dt>
	/// <dd>[Numeric colour bar]
	///  Height of each box</dd>
	///  <dt><b>BOXWIDTH</b></dt>
	/// <dd>[Numeric colour bar]
	///  Width of each box</dd>
	///  <dt><b>MAXHEIGHT</b></dt>
	/// <dd>[Numeric colour bar]
	///  Maximum height (optional)</dd>
	///  <dt><b>X</b></dt>
	/// <dd>[Numeric colour bar]
	///  X coordinate of the left side of the bar</dd>
	///  <dt><b>Y</b></dt>
	/// <dd>[Numeric colour bar]
	///  Y coordinate of the top of the bar</dd>
	///  <dt><b>TITLE</b></dt>
	/// <dd>[Numeric colour bar]
	///  Text of the top title</dd>
	///  <dt><b>SUBTITLE</b></dt>
	/// <dd>[Numeric colour bar]
	///  Text of the title under the bar</dd>
	///  </dl>
	/// </remarks>
	[Translation("core", @"GX/Map")]
	public class PlotColourBar : BaseForm
	{
		/* members */
		private GeoEngine.Core.GXNet.CMVIEW hBaseMVIEW;
		/// <summary>
		/// Colour legend supplied to Run; PlotBar reads its size for the height limit and passes it
		/// to the colour bar call.
		/// </summary>
		private GeoEngine.Core.GXNet.CITR hITR;
		/// <summary>
		/// Base group name from Run, turned into the view group name in Execute.
		/// </summary>
		private string strGroup;
		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.EditStringControl editStringControlTitle;
		private Ixritra.GX.Controls.EditStringControl editStringControlSubTitle;
		private Ixritra.GX.Controls.EditRealControl editRealControlAnnotationSize;
		private Ixritra.GX.Controls.EditIntControl editIntControlDecimals;
		private Ixritra.GX.Controls.EditRealControl editRealControlBoxHeight;
		private Ixritra.GX.Controls.EditRealControl editRealControlBoxWidth;
		private Ixritra.GX.Controls.EditRealControl editRealControlMaxHeight;
		private Ixritra.GX.Controls.LabelControl labelControlTitle;
		private Ixritra.GX.Controls.LabelControl labelControlSubTitle;
		private Ixritra.GX.Controls.LabelControl labelControlAnnotationSize;
		private Ixritra.GX.Controls.LabelControl labelControlDecimals;
		private Ixritra.GX.Controls.LabelControl labelControlBoxHeight;
		private Ixritra.GX.Controls.LabelControl labelControlBoxWidth;
		private Ixritra.GX.Controls.LabelControl labelControlMaxHeight;
		private Ixritra.GX.Controls.LabelControl labelControlX;
		private Ixritra.GX.Controls.EditRealControl editRealControlX;
		private Ixritra.GX.Controls.EditRealControl editRealControlY;
		private Ixritra.GX.Controls.LabelControl labelControlY;
		private Ixritra.GX.Controls.CheckBoxControl checkBoxControlPostMinMax;
		/// <summary>
		/// Maps each control to its INI parameter; RefreshControls loads the values and
		/// SyncDiskToMatchCurrentControls saves them.
		/// </summary>
		private Ixritra.GX.Controls.INI ini;

		#region Constructors

		/// <summary>
		/// Default editor
		/// </summary>
		public PlotColourBar() {
			InitializeComponent();
		}

		/// <summary>
		/// Ixritra-protected constructor for use by the Ixritra API.
		/// </summary>
		/// <param name="pGeo">
		/// Pointer to an API geo, interpreted in a tool-specific manner by this constructor.
		///</param>
		public PlotColourBar (System.IntPtr pGeo) :
			base (pGeo) {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion //Constructors
		#region Implementation
		
		protected override void InitializeForm() {
			// Start and End must stay paired around both translation and base initialisation.
			StartGrowFormDuringTranslation();
			
				TranslateControls();
				base.InitializeForm();
			
			EndGrowFormDuringTranslation();
		}		
		/// <summary>
		/// Validate dialog box items for loading and saving to the INI file.
		/// </summary>
		/// <param name="strINIError">
		/// Error message from attempting to load values from the INI
		/// file on disk into the dialog box being initialized (initial null).  
		/// This validation error is displayed after at least one
		/// control has incorrect data.
		///</param>
		/// <param name="bUseErrorProvider">
		/// Use error icons and tips to indicate errors on the dialog
		/// controls (initial true).  Set to false when strINIError
		/// is being set.  This prevents the dialog from showing
		/// INI error string while saving to disk.
		///</param>
		/// <returns>True if all dialog items are okay; otherwise false.</returns>
		public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
		{
			// No checks of its own yet, so the result is exactly the base class's result.
			bool bRetVal = true;

			// Base class
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bRetVal = false;
			return bRetVal;
		}
		#endregion //Implementation
		#region Implementation		
		/// <summary>
		/// Plots a colour bar on the given map view.
		/// </summary>
		/// <param name="groupName">
		/// Base group name for the colour legend objects.
		///</param>
		/// <param name="_hBaseMVIEW">
		///  Base map to plot the colour bar on.
		///</param>
		/// <param name="_hITR">
		///  Colour legend to plot.
		///</param>
		[CGX("")]
		public void Run (
			string groupName,
			CMVIEW _hBaseMVIEW,
			CITR _hITR)
		{
			// Starts as OK so that in non-interactive mode, after the INI values are loaded,
			// Execute still runs.
			DialogResult dr		= DialogResult.OK;
			hBaseMVIEW			= _hBaseMVIEW;
			hITR				= _hITR;
			strGroup			= groupName;

			// An ApplicationException with an empty message counts as a cancel; any other failure
			// aborts with a formatted message.
			try
			{
				// Instantiation
				InitializeForm();

				// If interactive mode
				if (CSYS.iInteractive() != 0)
				{
					// Show the form with parent
					dr = ShowDialog();
				}
				else
				{
					// Load INI file values into dialog
					ini.RefreshControls();
				}
			}
			catch (System.ApplicationException ae)
			{
				// Error messages
				if (ae.Message.Length > 0)
					CSYS.Abort(ae.Message);
				else
					dr = DialogResult.Cancel;
			}
			catch (Exception e)
			{
				// Error messages
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}
			// Cancelling the dialog skips drawing; an exception from Execute with an empty message
			// is dropped silently.
			if (dr == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception e)
				{
					if (e.Message.Length > 0)
						CSYS.Abort(e.Message);
				}
			}
		}

		[CGX("")]
		public static void LoadMapViewToArcMAP(
		    string  map,
			string  view,
			string  layer,
		    bool    all)
		{
			CARCMAP.LoadMap(map, view, "", "", 0, 0, 0);
		}

		/// <summary>
		/// Validates the dialog and plots the colour bar in its own group.
		/// </summary>
		void Execute ()
		{
			// Validation runs with the error provider off, so any message collected in strBadInput
			// is reported through Abort.
			string strBadInput = String.Empty;

			// Validate dialog before executing
			if (!bValidateDialog(ref strBadInput, false))
				CSYS.Abort(strBadInput);
			
			// The colour bar consists of several objects, so we use
			// a group name added to the view we receive.

			string strName = String.Empty;
			// Builds the group name from the VOXLEGEND prefix and strGroup into strName.
			CSTR.IGenGroupName("VOXLEGEND", strGroup, "", ref strName);

			// Start the group name right away, to force legend
			// objects to come first.
			hBaseMVIEW.StartGroup(strName, 1);
			// Called after StartGroup, so every object PlotBar draws goes into that group.
			PlotBar();
		}

		void PlotBar()
		{
			// Get parameters
			double annSize		= editRealControlAnnotationSize.dGetValue();
			// Set ultimate default font (SDT 4170C)
			string font			= String.Empty;
			// When IiGlobal returns 1, Arial is used; otherwise font keeps the value the global
			// returned.
			if (CSYS.IiGlobal("MONTAJ.DEFAULT_MAP_FONT", ref font) == 1)
				font = "Arial";

			// Set symbol attributes
			hBaseMVIEW.TextFont(font, 0, 0, 0);
			hBaseMVIEW.TextColor(33554432);
			hBaseMVIEW.TextSize(annSize);
			hBaseMVIEW.LineColor(33554432);
			hBaseMVIEW.LineStyle(0, 0.0);
			// Line thickness is a tenth of the annotation size, for example 2 gives 0.2.
			hBaseMVIEW.LineThick(annSize / 10.0);

			double dbh       = editRealControlBoxHeight.dGetValue();
			double maxHeight = editRealControlMaxHeight.dGetValue();
			int size         = 0;
			// -1e+32 is the MAXHEIGHT default, meaning no limit was entered. With a limit, 10
			// legend entries at box height 2 give 20; with a maximum of 15, the height becomes 15
			// / 10 = 1.5 per box.
			if (maxHeight != -1e+32)
			{
				size = hITR.iGetSize();

				if (size * dbh > maxHeight)
					dbh = maxHeight / size;
			}

			// The checkbox decides between the styled bar with min/max and the plain bar, and also
			// shifts the title offsets below.
			int postMinMax	= checkBoxControlPostMinMax.Checked ? 1 : 0;
			

			double dx		= editRealControlX.dGetValue();
			double dy		= editRealControlY.dGetValue();
			int iDec			= editIntControlDecimals.iGetValue();
			// The bar's annotation is drawn at half the annotation size, while the titles below
			// use 1.5 and 1.25 times that size.
			double dw			= editRealControlBoxWidth.dGetValue();
			
			//  Numeric color bar
			if (postMinMax == 1)
				CMVU.ColorBarStyle(hBaseMVIEW, hITR, iDec, annSize / 2.0, dbh, dw, dx, dy, 1);
			else
				CMVU.ColorBar(hBaseMVIEW, hITR, iDec, annSize / 2.0, dbh, dw, dx, dy);
			//  X of bar left side and  Y of bar top

			hBaseMVIEW.TextRef(1);

			//  Title
			string sTitle	= editStringControlTitle.strGetValue();
			// The title goes below dy by 2.75 annotation sizes with min/max or 2.25 without, for
			// example dy 100 and size 2 give 94.5 or 95.5.
			if (!String.IsNullOrEmpty(sTitle))
			{
				hBaseMVIEW.TextFont(font, 0, 4, 0);
				hBaseMVIEW.TextSize(annSize * 1.5);
				if (postMinMax == 1)
					hBaseMVIEW.Text(sTitle, dx, dy - (annSize * 2.75));
				else
					hBaseMVIEW.Text(sTitle, dx, dy - (annSize * 2.25));
			}

			//  Sub-title
			string sSubtit	= editStringControlSubTitle.strGetValue();
			// The subtitle sits further down, 4.5 or 4 annotation sizes below dy, for example dy
			// 100 and size 2 give 91 or 92.
			if (!String.IsNullOrEmpty(sSubtit))
			{
				hBaseMVIEW.TextFont(font, 0, 0, 0);
				hBaseMVIEW.TextSize(annSize * 1.25);
				if (postMinMax == 1)
					hBaseMVIEW.Text(sSubtit, dx, dy - (annSize * 4.5));
				else
					hBaseMVIEW.Text(sSubtit, dx, dy - (annSize * 4));
			}
		}

		/// <summary>
		/// The button's DialogResult is OK, so setting None here on failed validation keeps the
		/// dialog open instead of closing it.
		/// </summary>
		private void m_btnOK_Click(object sender, System.EventArgs e) {
            try {
			    if (!bValidateDialog())
			    {
				    DialogResult = DialogResult.None;
				    return;
			    }


			    // Put control values to disk
                    ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception a) {
                if (a.Message.Length > 0) {
                    MessageBox.Show(a.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After showing any non-empty message, the pending error state is cleared and the
                // dialog stays open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
		}

		/// <summary>
		/// Builds the controls and registers the INI parameters with their defaults: DECIMALS and
		/// POST_MINMAX 0, ANNOTATION_SIZE and BOXHEIGHT 2, BOXWIDTH 4, MAXHEIGHT -1E+32 (optional),
		/// X and Y 0, and empty TITLE and SUBTITLE.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotColourBar));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			this.editIntControlDecimals = new Ixritra.GX.Controls.EditIntControl();
			this.checkBoxControlPostMinMax = new Ixritra.GX.Controls.CheckBoxControl();
			this.editRealControlAnnotationSize = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlBoxHeight = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlBoxWidth = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlMaxHeight = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlX = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlY = new Ixritra.GX.Controls.EditRealControl();
			this.editStringControlTitle = new Ixritra.GX.Controls.EditStringControl();
			this.editStringControlSubTitle = new Ixritra.GX.Controls.EditStringControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControlTitle = new Ixritra.GX.Controls.LabelControl();
			this.labelControlSubTitle = new Ixritra.GX.Controls.LabelControl();
			this.labelControlAnnotationSize = new Ixritra.GX.Controls.LabelControl();
			this.labelControlDecimals = new Ixritra.GX.Controls.LabelControl();
			this.labelControlBoxHeight = new Ixritra.GX.Controls.LabelControl();
			this.labelControlBoxWidth = new Ixritra.GX.Controls.LabelControl();
			this.labelControlMaxHeight = new Ixritra.GX.Controls.LabelControl();
			this.labelControlX = new Ixritra.GX.Controls.LabelControl();
			this.labelControlY = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// editIntControlDecimals
			// 
			resources.ApplyResources(this.editIntControlDecimals, "editIntControlDecimals");
			this.editIntControlDecimals.DefaultValue = -2147483647;
			this.editIntControlDecimals.ErrorProviderBuddy = null;
			this.editIntControlDecimals.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editIntControlDecimals.MaximumLength = 32767;
			this.editIntControlDecimals.MaximumValue = -2147483647;
			this.editIntControlDecimals.MaximumValueInclusive = true;
			this.editIntControlDecimals.MinimumValue = 0;
			this.editIntControlDecimals.MinimumValueInclusive = true;
			this.editIntControlDecimals.Name = "editIntControlDecimals";
			// 
			// checkBoxControlPostMinMax
			// 
			resources.ApplyResources(this.checkBoxControlPostMinMax, "checkBoxControlPostMinMax");
			this.checkBoxControlPostMinMax.ErrorProviderBuddy = null;
			this.checkBoxControlPostMinMax.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.checkBoxControlPostMinMax.MaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlPostMinMax.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlPostMinMax.Name = "checkBoxControlPostMinMax";
			this.checkBoxControlPostMinMax.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlPostMinMax.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// editRealControlAnnotationSize
			// 
			resources.ApplyResources(this.editRealControlAnnotationSize, "editRealControlAnnotationSize");
			this.editRealControlAnnotationSize.ButtonImage = null;
			this.editRealControlAnnotationSize.DefaultValue = -1E+32;
			this.editRealControlAnnotationSize.ErrorProviderBuddy = null;
			this.editRealControlAnnotationSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlAnnotationSize.MaximumLength = 32767;
			this.editRealControlAnnotationSize.MaximumValue = -1E+32;
			this.editRealControlAnnotationSize.MinimumValue = 0;
			this.editRealControlAnnotationSize.Name = "editRealControlAnnotationSize";
			// 
			// editRealControlBoxHeight
			// 
			resources.ApplyResources(this.editRealControlBoxHeight, "editRealControlBoxHeight");
			this.editRealControlBoxHeight.ButtonImage = null;
			this.editRealControlBoxHeight.DefaultValue = -1E+32;
			this.editRealControlBoxHeight.ErrorProviderBuddy = null;
			this.editRealControlBoxHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlBoxHeight.MaximumLength = 32767;
			this.editRealControlBoxHeight.MaximumValue = -1E+32;
			this.editRealControlBoxHeight.MaximumValueInclusive = false;
			this.editRealControlBoxHeight.MinimumValue = 0;
			this.editRealControlBoxHeight.Name = "editRealControlBoxHeight";
			// 
			// editRealControlBoxWidth
			// 
			resources.ApplyResources(this.editRealControlBoxWidth, "editRealControlBoxWidth");
			this.editRealControlBoxWidth.ButtonImage = null;
			this.editRealControlBoxWidth.DefaultValue = -1E+32;
			this.editRealControlBoxWidth.ErrorProviderBuddy = null;
			this.editRealControlBoxWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlBoxWidth.MaximumLength = 32767;
			this.editRealControlBoxWidth.MaximumValue = -1E+32;
			this.editRealControlBoxWidth.MinimumValue = 0;
			this.editRealControlBoxWidth.MinimumValueInclusive = false;
			this.editRealControlBoxWidth.Name = "editRealControlBoxWidth";
			// 
			// editRealControlMaxHeight
			// 
			resources.ApplyResources(this.editRealControlMaxHeight, "editRealControlMaxHeight");
			this.editRealControlMaxHeight.ButtonImage = null;
			this.editRealControlMaxHeight.DefaultValue = -1E+32;
			this.editRealControlMaxHeight.ErrorProviderBuddy = null;
			this.editRealControlMaxHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlMaxHeight.MaximumLength = 32767;
			this.editRealControlMaxHeight.MaximumValue = -1E+32;
			this.editRealControlMaxHeight.MinimumValue = 0;
			this.editRealControlMaxHeight.MinimumValueInclusive = false;
			this.editRealControlMaxHeight.Name = "editRealControlMaxHeight";
			this.editRealControlMaxHeight.Required = false;
			// 
			// editRealControlX
			// 
			resources.ApplyResources(this.editRealControlX, "editRealControlX");
			this.editRealControlX.ButtonImage = null;
			this.editRealControlX.DefaultValue = -1E+32;
			this.editRealControlX.ErrorProviderBuddy = null;
			this.editRealControlX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlX.MaximumLength = 32767;
			this.editRealControlX.MaximumValue = -1E+32;
			this.editRealControlX.MinimumValue = -1E+32;
			this.editRealControlX.Name = "editRealControlX";
			// 
			// editRealControlY
			// 
			resources.ApplyResources(this.editRealControlY, "editRealControlY");
			this.editRealControlY.ButtonImage = null;
			this.editRealControlY.DefaultValue = -1E+32;
			this.editRealControlY.ErrorProviderBuddy = null;
			this.editRealControlY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editRealControlY.MaximumLength = 32767;
			this.editRealControlY.MaximumValue = -1E+32;
			this.editRealControlY.MinimumValue = -1E+32;
			this.editRealControlY.Name = "editRealControlY";
			// 
			// editStringControlTitle
			// 
			resources.ApplyResources(this.editStringControlTitle, "editStringControlTitle");
			this.editStringControlTitle.DefaultValue = "Value";
			this.editStringControlTitle.ErrorProviderBuddy = null;
			this.editStringControlTitle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editStringControlTitle.Name = "editStringControlTitle";
			this.editStringControlTitle.Required = false;
			// 
			// editStringControlSubTitle
			// 
			resources.ApplyResources(this.editStringControlSubTitle, "editStringControlSubTitle");
			this.editStringControlSubTitle.DefaultValue = "Value";
			this.editStringControlSubTitle.ErrorProviderBuddy = null;
			this.editStringControlSubTitle.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Increment;
			this.editStringControlSubTitle.Name = "editStringControlSubTitle";
			this.editStringControlSubTitle.Required = false;
			// 
			// m_panelButtons
			// 
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnOK.BuddyControl = null;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
			this.m_btnCancel.BuddyControl = null;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// labelControlTitle
			// 
			this.labelControlTitle.BuddyControl = this.editStringControlTitle;
			resources.ApplyResources(this.labelControlTitle, "labelControlTitle");
			this.labelControlTitle.Name = "labelControlTitle";
			// 
			// labelControlSubTitle
			// 
			this.labelControlSubTitle.BuddyControl = this.editStringControlSubTitle;
			resources.ApplyResources(this.labelControlSubTitle, "labelControlSubTitle");
			this.labelControlSubTitle.Name = "labelControlSubTitle";
			// 
			// labelControlAnnotationSize
			// 
			this.labelControlAnnotationSize.BuddyControl = this.editRealControlAnnotationSize;
			resources.ApplyResources(this.labelControlAnnotationSize, "labelControlAnnotationSize");
			this.labelControlAnnotationSize.Name = "labelControlAnnotationSize";
			// 
			// labelControlDecimals
			// 
			this.labelControlDecimals.BuddyControl = this.editIntControlDecimals;
			resources.ApplyResources(this.labelControlDecimals, "labelControlDecimals");
			this.labelControlDecimals.Name = "labelControlDecimals";
			// 
			// labelControlBoxHeight
			// 
			this.labelControlBoxHeight.BuddyControl = this.editRealControlBoxHeight;
			resources.ApplyResources(this.labelControlBoxHeight, "labelControlBoxHeight");
			this.labelControlBoxHeight.Name = "labelControlBoxHeight";
			// 
			// labelControlBoxWidth
			// 
			this.labelControlBoxWidth.BuddyControl = this.editRealControlBoxWidth;
			resources.ApplyResources(this.labelControlBoxWidth, "labelControlBoxWidth");
			this.labelControlBoxWidth.Name = "labelControlBoxWidth";
			// 
			// labelControlMaxHeight
			// 
			this.labelControlMaxHeight.BuddyControl = this.editRealControlMaxHeight;
			resources.ApplyResources(this.labelControlMaxHeight, "labelControlMaxHeight");
			this.labelControlMaxHeight.Name = "labelControlMaxHeight";
			// 
			// labelControlX
			// 
			this.labelControlX.BuddyControl = this.editRealControlX;
			resources.ApplyResources(this.labelControlX, "labelControlX");
			this.labelControlX.Name = "labelControlX";
			// 
			// labelControlY
			// 
			this.labelControlY.BuddyControl = this.editRealControlY;
			resources.ApplyResources(this.labelControlY, "labelControlY");
			this.labelControlY.Name = "labelControlY";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "NUMERIC_COLOURBAR";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = this.editIntControlDecimals;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "DECIMALS";
			intParameter2.BuddyControl = this.checkBoxControlPostMinMax;
			intParameter2.DefaultValue = 0;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "POST_MINMAX";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2};
			realParameter1.BuddyControl = this.editRealControlAnnotationSize;
			realParameter1.DefaultValue = 2D;
			realParameter1.HelpDescription = "(none)";
			realParameter1.Name = "ANNOTATION_SIZE";
			realParameter2.BuddyControl = this.editRealControlBoxHeight;
			realParameter2.DefaultValue = 2D;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "BOXHEIGHT";
			realParameter3.BuddyControl = this.editRealControlBoxWidth;
			realParameter3.DefaultValue = 4D;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "BOXWIDTH";
			realParameter4.BuddyControl = this.editRealControlMaxHeight;
			realParameter4.DefaultValue = -1E+32;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "MAXHEIGHT";
			realParameter5.BuddyControl = this.editRealControlX;
			realParameter5.DefaultValue = 0D;
			realParameter5.HelpDescription = "(none)";
			realParameter5.Name = "X";
			realParameter6.BuddyControl = this.editRealControlY;
			realParameter6.DefaultValue = 0D;
			realParameter6.HelpDescription = "(none)";
			realParameter6.Name = "Y";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6};
			stringParameter1.BuddyControl = this.editStringControlTitle;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "TITLE";
			stringParameter2.BuddyControl = this.editStringControlSubTitle;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "SUBTITLE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
			// 
			// PlotColourBar
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.checkBoxControlPostMinMax);
			this.Controls.Add(this.labelControlY);
			this.Controls.Add(this.editRealControlY);
			this.Controls.Add(this.editRealControlX);
			this.Controls.Add(this.labelControlX);
			this.Controls.Add(this.labelControlMaxHeight);
			this.Controls.Add(this.labelControlBoxWidth);
			this.Controls.Add(this.labelControlBoxHeight);
			this.Controls.Add(this.labelControlDecimals);
			this.Controls.Add(this.labelControlAnnotationSize);
			this.Controls.Add(this.labelControlSubTitle);
			this.Controls.Add(this.labelControlTitle);
			this.Controls.Add(this.editRealControlMaxHeight);
			this.Controls.Add(this.editRealControlBoxWidth);
			this.Controls.Add(this.editRealControlBoxHeight);
			this.Controls.Add(this.editIntControlDecimals);
			this.Controls.Add(this.editRealControlAnnotationSize);
			this.Controls.Add(this.editStringControlSubTitle);
			this.Controls.Add(this.editStringControlTitle);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_Map_PlotColourBar";
			this.Name = "PlotColourBar";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion //Implementation
	}
}
