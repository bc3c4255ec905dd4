/*
 * Runs a three-page wizard that cuts the current map's Data view into a grid of map sheets, each
 * saved as its own map built from a chosen map template. Page 0 picks the template. Page 1 sets
 * the scale, offsets, lat/long ranges and the extra views to copy. Page 2 sets the output folder,
 * name prefix and sheet range. The grid fields set by bCalculateSufficientInfo (sheet counts,
 * start, range, margin, scale) are read later by AreaFromIndexes, the preview and Execute, so that
 * calculation must run first. Execute rewrites the template's Data coordinates for each sheet,
 * creates the map, then copies groups and extra views into it.
 */
using System;
using System.Globalization;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.UtilityForms;

using XPTable.Editors;

namespace Ixritra.GX.MapTemplate
{
	/// <summary>
	/// Summary description for MakeMapSheets.
	/// </summary>
	[TranslationAttribute( "core", "GX/Map" )]
	public partial class MakeMapSheets : BaseWizard
	{
		/// <summary>
		/// The button's Y position and the group box height switch between these lat/long and XY
		/// pairs whenever the coordinate mode changes, because the lat/long layout shows two extra
		/// range rows. Both CalcScaleWidths and ValidateSufficientInfoInteractive apply them, so a
		/// change to the page layout must update all four values together.
		/// </summary>
		private const int iLLEditViewCoordsButtonYLoc = 160; 
		private const int iXYEditViewCoordsButtonYLoc = 112; 
		private const int iLLGroupBoxYSize = 200; 
		private const int iXYGroupBoxYSize = 152; 

		/// <summary>
		/// Path of the working copy of the selected template. It is built once from a new temp file
		/// name and reused on each reload and on each sheet save in Execute. Dispose deletes it if
		/// the file still exists.
		/// </summary>
		private string m_strTempTemplate = String.Empty;
		private string m_strTemplate = String.Empty; // Previous template processed by UpdateState()
		/// <summary>
		/// Display name of the selected template list item. It is saved to the ini as TEMPLATE
		/// before Execute, and InitializeForm reads that key back to preselect the same entry on
		/// the next run.
		/// </summary>
		private string m_strTemplateName = String.Empty;
		/// <summary>
		/// Holds the map file name without extension, used only to fill an empty sheet name prefix.
		/// </summary>
		private string m_strMapName = String.Empty;
		/// <summary>
		/// Full path of the template file chosen in the list. When it differs from m_strTemplate,
		/// page 0 validation loads the template tree again and rebuilds the views table.
		/// </summary>
		private string m_strPreviewTemplate = String.Empty;

		/// <summary>
		/// Sheet preview dialog, created in InitializeForm. Its selection is kept in step with the
		/// range edit through the selection handlers. Execute disposes it before validating, so no
		/// preview stays open while sheets are written.
		/// </summary>
		private MapSheetProductionPreview m_dlgPreview = null;

		/// <summary>
		/// Native template object. During page 0 it holds a preview of the file picked in the list.
		/// In Execute it is replaced on the first sheet by one created from the temp template, and
		/// it is refreshed for later sheets.
		/// </summary>
		private CMAPTEMPLATE m_oMAPTemplate = null;
		/// <summary>
		/// Current map, locked in InitializeForm through m_oEMAP. It supplies the Data view
		/// extents, the view names offered in the table, and the groups copied into every sheet.
		/// </summary>
		private CMAP m_oMAP = null;

	 	/// <summary>
	 	/// User projection of the map's Data view. Its source type decides whether XY sheeting is
	 	/// allowed, and SetupCoordinates copies its description into the template.
	 	/// </summary>
	 	private CIPJ m_oDataIPJ = null;
		/// <summary>
		/// Grid size in columns and rows. Both stay 0 until bCalculateSufficientInfo succeeds.
		/// While they are 0, the overwrite check, the preview list and Execute loop over no sheets.
		/// </summary>
		private int m_iSheetsX = 0;
		private int m_iSheetsY = 0;
		/// <summary>
		/// Unit name and factor of the Data projection. The factor divides every paper-to-ground
		/// conversion, so InitializeForm aborts when it is not positive.
		/// </summary>
		private string m_strUnits = null;
		private double m_dUnitConv = 0;
		/// <summary>
		/// The -1e32 starting values are replaced by GetExtents when the Data view is found. If the
		/// map has no Data view, InitializeForm aborts before they are used.
		/// </summary>
		private double m_dMinX = -1e32; // X/Y are the main view's map/template values.
		private double m_dMaxX = -1e32;
		private double m_dMinY = -1e32;
		private double m_dMaxY = -1e32;
		/// <summary>
		/// Width and height of the template's Data view on paper, in mm, taken from its initial
		/// placement times m_dBaseUnitConv. Every scale and range formula multiplies or divides by
		/// these.
		/// </summary>
		private double m_dXMM = 0.0;
		private double m_dYMM = 0.0;
		/// <summary>
		/// Absolute grid origin in data units (XY) or degrees (lat/long). bCalculateSufficientInfo
		/// works it out from the offset edits plus the data minimum.
		/// </summary>
		private double m_dXStart = 0.0;
		private double m_dYStart = 0.0;
		/// <summary>
		/// Copies of the origin, made only in lat/long mode. The lat/long branch of AreaFromIndexes
		/// reads these instead of m_dXStart and m_dYStart.
		/// </summary>
		private double m_dLonStart = 0.0;
		private double m_dLatStart = 0.0;
		/// <summary>
		/// Ground size of one sheet along X and Y, in data units or degrees, set by
		/// CalcScaleWidths. A value of 0 or less stops the layout with an invalid-scale message.
		/// </summary>
		private double m_dXRange = 0.0;
		private double m_dYRange = 0.0;
		/// <summary>
		/// Overlap added on every side of an XY sheet, in data units. It is 0 in lat/long mode.
		/// </summary>
		private double m_dMargin = 0.0;
		private double m_dMinLon = -1e32; // Lon/Lat are the main view's values in GEOGRAPHIC.
		private double m_dMaxLon = -1e32;
		private double m_dMinLat = -1e32;
		private double m_dMaxLat = -1e32;
		/// <summary>
		/// Map window wrapper whose Lock gave m_oMAP. Dispose clears its redraw flag and unlocks
		/// it.
		/// </summary>
		private CEMAP m_oEMAP = null;

		/// <summary>
		/// Names of the template's views and of the map's non-Base views. The map list supplies the
		/// default map-view choice for each table row.
		/// </summary>
		private List<string> m_tmplViewList = null;
		private List<string> m_mapViewList = null;

		/// <summary>
		/// Parsed template tree loaded from the temp copy, and m_dataView is its view named Data.
		/// The two coordinate fields keep an XY or lat/long node that was removed when the radio
		/// changed, so switching back restores the same node with its settings.
		/// </summary>
		private maptemplate.maptemplateType m_mapTemplate = null;
		private maptemplate.xycoordinatesType m_xyCoordinates = null;
		private maptemplate.latloncoordinatesType m_latlonCoordinates = null;
		private maptemplate.viewType m_dataView = null;

		/// <summary>
		/// Factor from template units to mm, set when the template loads: 25.4 for inches, 10 for
		/// centimetres and 1 otherwise.
		/// </summary>
		private double m_dBaseUnitConv = 1;
		/// <summary>
		/// Scale written into the template's Data coordinates before each CreateMap and before the
		/// preview. In lat/long mode it may come from the ranges instead of the scale edit.
		/// </summary>
		private double m_dScale = 0.0; 
		/// <summary>
		/// ListItem entries for the template list box, one per template file, in the order
		/// MapTemplateFiles returns them.
		/// </summary>
		private readonly ArrayList m_PreviewList = new ArrayList();
		/// <summary>
		/// Last selected list index. ValidateSufficientInfoInteractive puts it back when it runs on
		/// page 0.
		/// </summary>
		private int m_iSelectedIndex = -1;

		/// <summary>
		/// When true, layout problems are also shown as error icons on the controls involved.
		/// Callers set it only around an explicit validation, so typing alone reports problems only
		/// in text.
		/// </summary>
		private bool m_bUseErrorIndicators = false;
		/// <summary>
		/// Chooses between two ways of reporting page 1 errors and counts. It starts false, which
		/// hides the additional-info box and clears the counts on failure.
		/// </summary>
		private bool m_bUseScaleAndRangesCalculator = false;

		/// <summary>
		/// Set while the list box is bound, so the selection handler ignores the selection changes
		/// the binding itself causes.
		/// </summary>
		private bool m_bSuppressListboxUpdate = false;
		/// <summary>
		/// Guards m_editRange_TextChanged against re-entry while it updates the preview selection
		/// and the radios.
		/// </summary>
		private bool m_bEditUpdating = false;

		/// <summary>
		/// When false, page 2 validation skips the overwrite question. Execute clears it because
		/// the user already answered during the dialog.
		/// </summary>
		private bool m_bCheckOverwrite = true;
		/// <summary>
		/// Cleared while code sets the radios itself, so CoordinatesFromRadioInteractive does not
		/// rebuild the coordinates in response.
		/// </summary>
		private bool m_bRadioChangesInteractive = true;

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		private WizardPage m_wizardPage1;
		private WizardPage m_wizardPage2;
		private WizardPage m_wizardPage3;

		private LabelControl label1;
		private FolderEditControl m_folderOutput;
		private EditStringControl m_editPrefix;
		private LabelControl m_lblPrefix;

		private XPTable.Models.Table m_tableViews;
		private XPTable.Models.ColumnModel m_viewsColumnModel;
		private XPTable.Models.TableModel m_viewsTableModel;
		private XPTable.Models.TextColumn m_colTemplateViews;
		private XPTable.Models.ComboBoxColumn m_colMapViews;

		private ButtonControl m_butPreview;
		private EditStringControl m_editRange;
		private ButtonControl m_butPreview2;
		private EditRealControl m_editRealXOffset;
		private LabelControl m_lblXOffset;
		private EditRealControl m_editRealYOffset;
		private LabelControl m_lblYOffset;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private ButtonControl m_butViewProps;
		private EditRealControl m_editScale;
		private LabelControl m_lblScale;

		private XPTable.Models.CheckBoxColumn m_colDrawDataIndex;
		private XPTable.Models.ColorColumn m_colDrawDataIndexColor;
		private XPTable.Models.NumberColumn m_colDrawDataIndexThick;

		private System.Windows.Forms.SplitContainer m_splitContainerMain;
		private System.Windows.Forms.SplitContainer m_splitContainerInside;
		private System.Windows.Forms.ListBox m_listBox;
		private System.Windows.Forms.PictureBox m_picturePreview;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label m_lblDescriptionText;
		private System.Windows.Forms.Label m_lblDescriptionTitle;
		
		private EditRealControl m_editRealLatRange;
		private LabelControl m_lblLatRange;
		private EditRealControl m_editRealLonRange;
		private LabelControl m_lblLonRange;

		private RadioButton m_radioLatLon;
		private RadioButton m_radioXY;
		private CheckBoxControl m_checkBoxLoadMaps;

		private Label labelInstructions;

		private GroupBox groupBox5;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label m_lblSheetExtent;
		private Label m_lblLayout;
		private Label m_lblQuant;

		private Label labelInstructions2;

		private RadioButton m_radioSpecificSheets;
		private RadioButton m_radioAllSheets;
		private GroupBox groupBox4;
		private Label label8;
		private System.Windows.Forms.RichTextBox m_rtbAdditionalInfo;
		private XPTable.Models.CheckBoxColumn m_colDrawDataIndexFill;
		private Label lbCoordinates;

		/// <summary>
		/// One entry per row of the views table. It is rebuilt on page 1 validation, and Execute
		/// reads it to copy map views and draw index rectangles.
		/// </summary>
		private readonly List<ExtraViewInfo> m_extraViews = new List<ExtraViewInfo>();

		private Label m_lblPicturePreviewError;
		/// <summary>
		/// Binds the load-maps box, scale, ranges, offsets, sheet range and output folder to
		/// parameters in the MAPPRODUCTION_MAKESHEETS group.
		/// </summary>
		private INI ini;
		private LabelControl m_lblSourceInfo;
		private LabelControl sourceInfoLabel;
		private System.Windows.Forms.RichTextBox richTextBoxSheetInfo;

		#endregion

		/// <summary>
		/// The pages are added in this order, which gives the page numbers 0, 1 and 2 that
		/// bValidateDialog and ValidateSufficientInfoInteractive test.
		/// </summary>
		public MakeMapSheets( IntPtr pGeo)
			: base( pGeo )
		{
			InitializeComponent();

			Pages.Add( m_wizardPage1 );
			Pages.Add( m_wizardPage2 );
			Pages.Add( m_wizardPage3 );
		}

		/// <summary>
		/// Builds the same three pages without a native handle.
		/// </summary>
		public MakeMapSheets()
		{
			InitializeComponent();

			Pages.Add( m_wizardPage1 );
			Pages.Add( m_wizardPage2 );
			Pages.Add( m_wizardPage3 );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The native template is released first. The map lock is undone only when m_oEMAP was
			// set, pairing with the Lock in InitializeForm. The temp template file is deleted so a
			// run leaves no copy behind.
			if( m_oMAPTemplate != null )
			{
				m_oMAPTemplate.Dispose();
				m_oMAPTemplate = null;
			}

			if( m_oEMAP != null )
			{
				m_oEMAP.SetRedrawFlag( 0 );
				m_oEMAP.UnLock();
			}

			if( m_dlgPreview != null )
				m_dlgPreview.Dispose();
			m_dlgPreview = null;

			if( m_strTempTemplate.Length > 0 && File.Exists( m_strTempTemplate ) )
				File.Delete( m_strTempTemplate );

			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		protected override void InitializeForm()
		{
			// Called from Run before the dialog is shown. It fills the template list, locks the
			// current map, reads the Data view extents and projection, collects the map's views,
			// and sets the default radios and output folder. Any missing piece (no templates, a
			// packed map, no Data view, a bad unit factor) aborts or cancels here.
			StartGrowFormDuringTranslation();
			TranslateControls();

			if( CSYS.iInteractive() == 0 )
			{
				CSYS.Abort( _("This GX must be run interactively") );
			}

			string strClass = "";
			string strType = "";

			base.InitializeForm();

			m_colTemplateViews.Text = _("Template Views");
			m_colMapViews.Text = _("Map Views");
			m_colDrawDataIndex.Text = _("Index");
			m_colDrawDataIndex.ToolTipText = _("Draw an index rectangle indicating the data view extents on this view.");
			m_colDrawDataIndexColor.Text = _("Colour");
			m_colDrawDataIndexColor.ToolTipText = _("Index rectangle colour.");
			m_colDrawDataIndexFill.Text = _("Fill");
			m_colDrawDataIndexFill.ToolTipText = _("Fill index rectangle semi-transparent.");
			m_colDrawDataIndexThick.Text = _("Thickness(mm)");
			m_colDrawDataIndexThick.ToolTipText = _("Index rectangle line thickness (mm).");
			m_tableViews.NoItemsText = _("There are no items in this view.");

			SetMultilineTextForControl( labelInstructions, labelInstructions.Text, 120 );
			SetMultilineTextForControl( labelInstructions2, labelInstructions2.Text, 70 );

			m_dlgPreview = new MapSheetProductionPreview();
			m_dlgPreview.SelectionChanged += new EventHandler( m_dlgPreview_SelectionChanged );
			m_dlgPreview.VisibleChanged += new EventHandler(m_dlgPreview_VisibleChanged);

			// MapTemplateFiles lists the base template names and descriptions. Names and
			// Descriptions are read with the same index.
			MapTemplateFiles mapTemplateFiles = new MapTemplateFiles( false );
			if( mapTemplateFiles.Names == null || mapTemplateFiles.Names.Length == 0 )
			{
				CSYS.Abort( _("No base map template files were found in the Ixritra directories.") );
			}

			// The saved TEMPLATE name picks the starting entry. If it is missing or matches
			// nothing, the first entry is used. If names repeat, the last match wins.
			int iIndex = 0;
			string strTemplate = String.Empty;
			CSYS.GtString( ini.GroupName, "TEMPLATE", ref strTemplate );

			if( mapTemplateFiles.Names != null )
			{
				for( int i = 0; i < mapTemplateFiles.Names.Length; i++ )
				{
					if( mapTemplateFiles.Names[i].Equals( strTemplate ) )
						iIndex = i;

					m_PreviewList.Add( new Ixritra.GX.UtilityForms.ListItem( mapTemplateFiles.Names[i],
																			 mapTemplateFiles.Descriptions[i],
																			 null));
				}
			}

			m_bSuppressListboxUpdate = true;

			// Preview sheets list
			m_listBox.DisplayMember = TranslateForm._n("DisplayName");
			m_listBox.ValueMember = TranslateForm._n("Item");
			m_listBox.DataSource = m_PreviewList;
			// The selection is cleared while suppressed, so binding raises no template load. The
			// real index is then set once.
			m_listBox.SelectedIndex = -1; // This avoids initial flicker
			m_bSuppressListboxUpdate = false;

			if(m_PreviewList.Count > 0)
				m_listBox.SelectedIndex = iIndex;

			// The map stays locked from here until Dispose, so every read and copy in the wizard
			// works on the same map.
			m_oEMAP = CEMAP.Current();
			m_oMAP = m_oEMAP.Lock();

			// A prefix restored from the ini is kept. Only an empty one is replaced by the map's
			// file name.
			if( String.IsNullOrEmpty(m_editPrefix.strGetValue()) )
			{
				m_strMapName = String.Empty;
				m_oMAP.IGetFileName( ref m_strMapName );
				m_strMapName = Path.GetFileNameWithoutExtension(m_strMapName);
				m_editPrefix.SetValue( m_strMapName );
			}

			string str;

			// Interactive runs show a warning and cancel. Other runs abort with the same text.
			if( 0 < m_oMAP.iPackedFiles() )
			{
				str = _("The Map Sheet Creation Wizard is unable to operate on packed map files. Unpack the map first to continue.");
				if( CSYS.iInteractive() != 0 )
				{
					MessageBox.Show( this, str, _("Map Sheet Creation Wizard"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
					CSYS.Cancel();
				}
				else
					CSYS.Abort( str );
			}

			// Find the extents of the Data view
			CLST oCLST = CLST.Create( 2080 );
			// Only main views are searched for the Data view. The later ViewListEx call with 0
			// lists every view for the extra-view combo.
			m_oMAP.ViewListEx( oCLST, 2 ); // Main views only
			m_mapViewList = new List<string>();

			bool bHasData = false;

			// Every main view is checked. If more than one matches Data when case is ignored, the
			// last one's extents and projection are kept.
			for( int i = 0; i < (int)oCLST.iSize(); i++ )
			{
				oCLST.GtItem( 1, i, ref strClass );

				// Get the MAP view.
				m_oMAP.IGetClassName( strClass, ref strType );

				// Use the Data view
				if( 0 == String.Compare( strClass, TranslateForm._n("Data"), true ) )
				{
					string tmp = "";
					bHasData = true;
					m_oDataIPJ = CIPJ.Create();
					CMVIEW oMVIEW;

					oMVIEW = CMVIEW.Create( m_oMAP, strClass, 0 );
					oMVIEW.GetUserIPJ( m_oDataIPJ );

					// GetExtents fills the projected box from the view's clip polygon or data
					// extent, and the geographic box from the same area.
					GetExtents( oMVIEW, m_oDataIPJ, ref m_dMinX, ref m_dMinY, ref m_dMaxX, ref m_dMaxY,
						ref m_dMinLon, ref m_dMinLat, ref m_dMaxLon, ref m_dMaxLat );
					oMVIEW.Dispose();
					
					// Fix up for comparison with values committed to the ini.
					CSTR.IFormatReal( m_dMinLon, ref tmp, 5, 16, 7 );
					double d;
					// When the formatted text does not parse, the unrounded extent is kept.
					if( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out d ) )
						m_dMinLon = d;
					CSTR.IFormatReal( m_dMaxLon, ref tmp, 5, 16, 7 );
					if( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out d ) )
						m_dMaxLon = d;
					CSTR.IFormatReal( m_dMinLat, ref tmp, 5, 16, 7 );
					if( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out d ) )
						m_dMinLat = d;
					CSTR.IFormatReal( m_dMaxLat, ref tmp, 5, 16, 7 );
					if( double.TryParse( tmp, NumberStyles.Any, CultureInfo.InvariantCulture, out d ) )
						m_dMaxLat = d;

					m_dUnitConv = 1;
					m_oDataIPJ.IGetUnits( ref m_dUnitConv, ref m_strUnits );
					// Sheet sizes divide by this factor, so a zero or negative value would give
					// infinite or negative ranges.
					if( m_dUnitConv <= 0 )
					{
						CSYS.Abort( string.Format( _("Invalid unit conversion factor in UNITS table for {0}."), m_strUnits ) );
					}
				}
			}

			// Create a list of existing MAP views.
			m_oMAP.ViewListEx( oCLST, 0 );
			for( int i = 0; i < (int)oCLST.iSize(); i++ )
			{
				oCLST.GtItem( 1, i, ref strClass );

				// Get the MAP view type.
				m_oMAP.IGetClassName( strClass, ref strType );

				// Base views cannot be copied into sheets, so they are left out of the choices for
				// map views.
				if( strType != TranslateForm._n("Base") )
				{
					// A view name appears only once even if the map lists it more than once. The
					// Data view is kept here too, since only Base views are filtered out.
					if( !m_mapViewList.Contains( strClass ) )
						m_mapViewList.Add( strClass );
				}
			}

			// The check comes after both view loops, so the Data view test runs only once every
			// view has been listed.
			if( !bHasData )
			{
				CSYS.Abort( _("The current map does not contain a Data view to produce map sheets from.") );
			}

			// The starting radio follows the range loaded from the ini. Empty text selects all
			// sheets; anything else selects specific sheets.
			if( m_editRange.strGetValue().Length == 0 )
				m_radioAllSheets.Checked = true;
			else
				m_radioSpecificSheets.Checked = true;

			string strFileName = String.Empty;
			m_oMAP.IGetFileName( ref strFileName );
			// The output folder is set on every start to the map's own folder with a trailing
			// backslash. This replaces any value the control already held.
			m_folderOutput.Value = String.Format( "{0}\\",Path.GetDirectoryName( strFileName ) );
			ControlErrorProvider.SetIconAlignment( m_lblQuant, ErrorIconAlignment.TopRight );
			// The additional-info box is shown only in the scale-and-ranges calculator mode.
			m_rtbAdditionalInfo.Visible = m_bUseScaleAndRangesCalculator;

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Validates page iPage, or every page when iPage is -1, as Execute uses it. Page 1
		/// recomputes the sheet layout with error icons on. Page 0 (and -1) loads the selected
		/// template and fills the views table. Page 1 (and -1) reads the table back into
		/// m_extraViews. Page 2 (and -1) asks before overwriting existing sheet maps. Errors are
		/// appended to strINIError, and a failure in an early block skips the later page blocks.
		/// </summary>
		public override bool bValidateDialog( int iPage, ref string strINIError, bool bUseErrorProvider )
		{
			bool bOK = true;

			if( iPage == 1 )
			{
				// We must recalculate sheet info because scenario is different.
				m_bUseErrorIndicators = true;
				// The layout is recalculated here with icons on, because settings may have changed
				// since the last silent update.
				ValidateSufficientInfoInteractive(); 
				m_bUseErrorIndicators = false;

				// In this branch a failure only clears bOK. The later blocks are skipped, but the
				// method still runs to its end.
				if (m_bUseScaleAndRangesCalculator)
				{
					// Check for error conditions in the sheet setup area
					if ( !ControlErrorProvider.GetError(m_editScale).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealXOffset).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealYOffset).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealLonRange).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealLatRange).Equals("") ||
						!ControlErrorProvider.GetError(m_lblQuant).Equals("") )
						bOK = false;
				}
				else
				{
					// The sheet errors are read before base validation and written back after it,
					// so the icons left on screen come from the layout calculation. If base
					// validation fails, only the quantity icon is cleared before returning.
					bool bErrors = false;
					string error0 = "";
					string error1 = "";
					string error2 = "";
					string error3 = "";
					string error4 = "";
					string error5 = "";
					if ( !ControlErrorProvider.GetError(m_editScale).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealXOffset).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealYOffset).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealLonRange).Equals("") ||
						!ControlErrorProvider.GetError(m_editRealLatRange).Equals("") ||
						!ControlErrorProvider.GetError(m_lblQuant).Equals("") )
					{
						// Save the errors for future use
						bErrors = true;
						error0 = ControlErrorProvider.GetError(m_editScale);
						error1 = ControlErrorProvider.GetError(m_editRealXOffset);
						error2 = ControlErrorProvider.GetError(m_editRealYOffset);
						error3 = ControlErrorProvider.GetError(m_editRealLonRange);
						error4 = ControlErrorProvider.GetError(m_editRealLatRange);
						error5 = ControlErrorProvider.GetError(m_lblQuant);
					}

					if (!base.bValidateDialog(iPage, ref strINIError, bUseErrorProvider))
					{
						// Temporary clear the current error so it won't be re-posted
						ControlErrorProvider.SetError(m_lblQuant,"");
						return false; // Early out
					}

					if (bErrors)
					{
						// Set the errors to their previous level
						ControlErrorProvider.SetError(m_editScale, error0);
						ControlErrorProvider.SetError(m_editRealXOffset, error1);
						ControlErrorProvider.SetError(m_editRealYOffset, error2);
						ControlErrorProvider.SetError(m_editRealLonRange, error3);
						ControlErrorProvider.SetError(m_editRealLatRange, error4);
						ControlErrorProvider.SetError(m_lblQuant, error5);
						return false; // Early out
					}
				}
			}
			else
			{
				if( !base.bValidateDialog( iPage, ref strINIError, bUseErrorProvider ) )
					bOK = false;
			}

			if( bOK )
			{
				// With -1 the error icons are not touched, because no page is on screen to show
				// them.
				if( iPage == 0 || iPage == -1 )
				{
					string strError = string.Empty;

					if (iPage == -1)
						bUseErrorProvider = false;

					try
					{
						// The template is reloaded only when a different one was chosen, or none
						// is loaded yet. Otherwise edits to the coordinates and views table would
						// be lost on each validation.
						if( m_strTemplate != m_strPreviewTemplate || m_mapTemplate == null )
						{
							// Each reload reuses one temp path. The first time, it builds a name
							// from a new temp file plus the template extension.
							if( m_strTempTemplate.Length > 0 && File.Exists( m_strTempTemplate ) )
								File.Delete( m_strTempTemplate );
							else
								m_strTempTemplate = string.Format( "{0}.ixritra_maptemplate", Path.GetTempFileName() );

							// The native template chosen in the list is copied to the temp path.
							// The XML tree is parsed from that copy, and Execute later saves over
							// it.
							m_oMAPTemplate.GetTmpCopy( ref m_strTempTemplate );

							m_strTemplate = m_strPreviewTemplate;

							maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc();

							// A load failure here throws, and the catch below turns it into a
							// MAPTEMPLATE error.
							m_mapTemplate = new maptemplate.maptemplateType( doc.Load( m_strTempTemplate ) );

							// It's assumed m_mapTemplate.units exists
							if( m_mapTemplate.units.ToString() == TranslateForm._n("in") )
								m_dBaseUnitConv = 25.4;
							else if( m_mapTemplate.units.ToString() == TranslateForm._n("cm") )
								m_dBaseUnitConv = 10;
							else
								m_dBaseUnitConv = 1;

							// The views table and m_dataView are rebuilt only when the template
							// has views. Otherwise validation fails.
							if (m_mapTemplate.Hasviews())
							{
								m_dataView = null;
								m_tmplViewList = new List<string>();
								foreach (maptemplate.viewType view in m_mapTemplate.views.Myviews)
								{
									if (0 == string.Compare( view.name.Value, TranslateForm._n("Data"), true))
										m_dataView = view;
									m_tmplViewList.Add( view.name.Value );
								}

								m_viewsTableModel.Rows.Clear();
								if (m_dataView != null)
								{
									// Sheet size calculations use the Data view's paper size in
									// mm.
									m_dXMM = (m_dataView.initialplacement.maxx.DoubleValue() - m_dataView.initialplacement.minx.DoubleValue())* m_dBaseUnitConv;
									m_dYMM = (m_dataView.initialplacement.maxy.DoubleValue() - m_dataView.initialplacement.miny.DoubleValue())* m_dBaseUnitConv;

									// A Data view without coordinates gets an empty node, and one
									// with neither coordinate kind defaults to XY. Later code can
									// then rely on one of the two being present.
									if (!m_dataView.Hascoordinates())
										m_dataView.Addcoordinates( m_dataView.Newcoordinates() );
									if (!m_dataView.coordinates.Haslatloncoordinates() && !m_dataView.coordinates.Hasxycoordinates())
										m_dataView.coordinates.Addxycoordinates( m_dataView.coordinates.Newxycoordinates() );

									SetupCoordinates();

									// The scale is removed so the template is not fixed to a
									// scale. Execute and preview write m_dScale back before each
									// use.
									if (m_dataView.coordinates.Hasscale())
										m_dataView.coordinates.Removescale();

									// i counts only non-Data views, so it always matches the row
									// just added.
									int i = 0;
									foreach (maptemplate.viewType view in m_mapTemplate.views.Myviews)
									{
										if (0 != string.Compare( view.name.Value, TranslateForm._n("Data"), true ) )
										{
											if (!view.Hascoordinates())
												view.Removecoordinates();

											m_viewsTableModel.Rows.Add( new XPTable.Models.Row() );
											// The cells are added in column order: template view,
											// map view, index, colour, fill, thickness. The
											// extra-view read-back on page 1 depends on these
											// indices.
											m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell( view.name.Value ) );
											m_viewsTableModel.Rows[i].Cells[0].Tag = view;

											bool found = false;
											foreach( string mapView in m_mapViewList )
											{
												// The map view is filled in by default only when the
												// map has a view with the same name.
												if( mapView == view.name.Value )
												{
													found = true;
													m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell( view.name.Value ) );
													break;
												}
											}

											if( !found )
												m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell( "") );

											// New rows default to drawing a filled maroon index
											// rectangle 0.5 mm thick.
											m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell());
											m_viewsTableModel.Rows[i].Cells[2].Checked = true;

											m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell( Color.Maroon ) );

											m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell());
											m_viewsTableModel.Rows[i].Cells[4].Checked = true;

											m_viewsTableModel.Rows[i].Cells.Add( new XPTable.Models.Cell( 0.5 ) );

											++i;
										}
									}
								}
								else
								{
									bOK = false;
									strError = _("Template needs a Data view.");
									strINIError = string.Format( _("{0}Invalid value for {1}.{2} : {3}"), strINIError, ini.GroupName, "MAPTEMPLATE", strError );
								}
							}
							else
							{
								bOK = false;
								strError = _("Template has no views.");
								strINIError = string.Format( _("{0}Invalid value for {1}.{2} : {3}"), strINIError, ini.GroupName, "MAPTEMPLATE", strError );
							}
						}
					}
					catch( Exception exception )
					{
						bOK = false;
						strError = string.Format( _("Error reading template file ({0})."), exception.Message );
						strINIError = string.Format( _("{0}Invalid value for {1}.{2} : {3}"), strINIError, ini.GroupName, "MAPTEMPLATE", strError );
					}

					// Only update the error if needed, this forces the wizard to reset its error buttons
					if( bUseErrorProvider )
						ControlErrorProvider.SetError( m_lblPicturePreviewError, strError );

					// Source type 2 is treated as geographic. Such data can only be sheeted by
					// lat/long, so XY is turned off.
					if( m_oDataIPJ.iSourceType() != 2 )
					{
						// XY is picked by default only when the template loaded and no mode has
						// been chosen yet.
						if( bOK && !m_radioXY.Checked && !m_radioLatLon.Checked )
						{
							m_radioXY.Checked = true;
						}
					}
					else
					{
						m_radioXY.Enabled = false;
						m_radioLatLon.Checked = true;
					}

					// After a good load, the template's coordinate kind is brought in line with
					// the radios.
					if( bOK )
						CoordinatesFromRadioInteractive();
					else
					{
						m_strTemplate = string.Empty;
						// A failed load clears m_strTemplate, so the next validation tries to load
						// again.
						if( m_mapTemplate != null )
							m_mapTemplate.Dispose();
					}
				}

				if( iPage == 1 || iPage == -1 )
				{
					// The table is read in column order. Cell 3 holds a Color and cell 5 a number,
					// so these casts depend on the defaults set when the rows were made.
					m_extraViews.Clear();
					foreach( XPTable.Models.Row row in m_viewsTableModel.Rows )
					{
						ExtraViewInfo view = new ExtraViewInfo()
						{
							TemplateView = row.Cells[0].Text,
							View = (maptemplate.viewType)row.Cells[0].Tag,
							MapView = row.Cells[1].Text,
							DrawIndex = row.Cells[2].Checked,
							IndexColor = (Color)row.Cells[3].Data,
							FillIndex = row.Cells[4].Checked,
							IndexThickness = Convert.ToDouble( row.Cells[5].Data )
						};

						m_extraViews.Add( view );
					}
				}

				if( iPage == 2 || iPage == -1 )
				{
					// Existing files are counted over the same sheets that Execute will write.
					if( m_bCheckOverwrite && CSYS.iInteractive() != 0 )
					{
						int i = 0;
						string strError = string.Empty;
						for( int y = 0; y < m_iSheetsY; ++y )
						{
							for( int x = 0; x < m_iSheetsX; ++x )
							{
								Point pt = new Point( x, y );
								// An empty range string matches every sheet, the same as in
								// Execute.
								List<Point> pts = IndicesFromSheetNames(m_editRange.strGetValue());

								if( pts.Count == 0 || pts.Contains( pt ) )
								{
									string strMapFilename = Path.Combine(
										m_folderOutput.Value,
										string.Format( "{0}_{1}.map", m_editPrefix.strGetValue(), SheetNameFromIndex(new Point( x, y )) )
										);

									if( File.Exists( strMapFilename ) )
									{
										++i;
										// The warning lists at most three file names, then an
										// ellipsis.
										if (i < 4)
											strError = string.Format(TranslateForm._n("{0}   {1}\r\n"), strError, strMapFilename);
										else if (i == 4)
											strError = string.Format(TranslateForm._n("{0}   ...\r\n"), strError);
									}
								}
							}
						}

						// A zero answer to the question fails validation, so the wizard stays on
						// this page.
						if( i > 0 )
						{
							if( 0 == CSYS.iDisplayQuestion( _("Overwrite Map Sheets"),
								string.Format( _("The following map(s) will be overwritten:{0}{1}Are you sure?"), "\r\n", strError )
								)
							)
								bOK = false;
						}
					}
				}
			}

			return bOK;
		}


		/// <summary>
		/// This overrides BaseWizard::UpdateState to do the :
		/// 1. Calculations of sheets wanted
		/// 2. Update the preview of the sheeting selection
		/// </summary>
		protected override void UpdateState()
		{			
			// Preform as usual...
			base.UpdateState();

			// ... and then refresh our custom grid and validate.
			//===================================================
			ValidateSufficientInfoInteractive();
		}

		[CGXAttribute( "" )]

		public void Run()
		{
			// Entry point. InitializeForm and the dialog run first. An ApplicationException with
			// an empty message counts as a cancel, and any other failure aborts. Only an OK result
			// saves the template name and runs Execute.
			DialogResult dr = DialogResult.OK;

			try
			{
				InitializeForm();

				if ( CSYS.iInteractive() == 1 )
					dr = ShowDialog();
				else
					ini.RefreshControls();
			}
			catch ( System.ApplicationException applicationException )
			{
				if( applicationException.Message.Length > 0 )
				{
					CSYS.Abort( applicationException.Message );
				}
				else
					dr = DialogResult.Cancel;
			}
			catch ( Exception exception )
			{
				CSYS.Abort( CreateGXFailureMessage( exception.Message ) );
			}

			// See if we should do this
			if( dr == DialogResult.OK )
			{
				try
				{
					// The template choice is stored before Execute, so it persists even when sheet
					// creation later fails.
					SetTemplateToINI();

					Execute();
				}
				catch ( System.ApplicationException applicationException )
				{
					if( applicationException.Message.Length > 0 )
						CSYS.Abort( applicationException.Message );
				}
				catch ( Exception exception )
				{
					CSYS.Abort( CreateGXFailureMessage( exception.Message ) );
				}
			}
		}

		private void SetTemplateToINI()
		{
			CSYS.SetString( ini.GroupName, "TEMPLATE", m_strTemplateName );
		}

		/// <summary>
		/// Writes the sheet maps. It validates every page silently and trims the template to the
		/// views that will be used. Then, for each selected grid cell, it writes that sheet's Data
		/// coordinates into the temp template, creates the map from it, copies the source Data
		/// groups and the chosen extra views, and draws index rectangles. Maps written before a
		/// failure are still loaded or added to the project by the inner finally, and the outer
		/// finally releases native handles.
		/// </summary>
		private void Execute()
		{
			string strPreErrors = string.Empty;
			string strSheetFilename;
			maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc();
			CMVIEW oMVIEW_WORK = null;
			CIPJ oIPJ_OLD = null;
			CPLY oMAPVIEW = null;
			CMVIEW oMVIEW_WORK2 = null;
			CIPJ oIPJ_OLD2 = null;
			CPLY oMAPVIEW2 = null;
			CMAP oMAP_PREVIEW = null;
			CPLY clipper = null;
			double xminTmpl = 0.0;
			double yminTmpl = 0.0;
			double xmaxTmpl = 0.0;
			double ymaxTmpl = 0.0;
			double lonMinTmpl = 0.0;
			double latMinTmpl = 0.0;
			double lonMaxTmpl = 0.0;
			double latMaxTmpl = 0.0;
			// The preview dialog is closed first, and the overwrite prompt is skipped. Validating
			// with -1 runs every page's checks without error icons.
			if( m_dlgPreview != null ) m_dlgPreview.Dispose();
			m_dlgPreview = null;
			m_bCheckOverwrite = false;
			if (!bValidateDialog( -1, ref strPreErrors, false ))
			{
				CSYS.Abort( strPreErrors );
			}

			CSYS.Progress( 1 );
			CSYS.ProgName( _("Creating map sheets"), 0 );

			try
			{
				// Counts the sheets written. The first one creates the native template from the
				// temp file, and later ones refresh it.
				int iCounter = 0;

				oMAPVIEW = CPLY.Create();
				oMAPVIEW2 = CPLY.Create();
				oIPJ_OLD = CIPJ.Create();
				clipper = CPLY.Create();
				oIPJ_OLD2 = CIPJ.Create();

				// Execute aborts when validation left no Data view.
				if (m_dataView == null)
				{
					CSYS.Abort(_("Data view not found in template."));
				}

				// A new views node is built from the old one, so dropped views are not saved into
				// the temp template.
				maptemplate.viewsType origViewsType = m_mapTemplate.views;
				maptemplate.viewsType newViewsType = m_mapTemplate.Newviews();

				// Extra views are kept only when they have a usable map view or their own
				// coordinates. Others are dropped from the template before it is saved.
				foreach (maptemplate.viewType view in origViewsType.Myviews)
				{
					if (0 == string.Compare( view.name.Value, TranslateForm._n("Data"), true ) )
						newViewsType.Addview( m_dataView );
					else
					{
						// A non-Data view is kept when a table row names it and picks a map view
						// that exists in the map.
						bool ok = false;
						foreach( var item in m_extraViews )
						{
							if( item.TemplateView == view.name.Value && !string.IsNullOrEmpty( item.MapView ) && m_oMAP.iExistView( item.MapView ) != 0 )
							{
								ok = true;
								break;
							}
						}

						if( ok || view.Hascoordinates() )
							newViewsType.Addview( view );
					}
				}

				m_mapTemplate.Removeviews();
				m_mapTemplate.Addviews( newViewsType );

				// m_dataView is looked up again after the views are rebuilt, so later edits go to
				// the saved template tree.
				foreach (maptemplate.viewType view in m_mapTemplate.views.Myviews)
				{
					if (0 == string.Compare( view.name.Value, TranslateForm._n("Data"), true ) )
					{
						m_dataView = view;
						break;
					}
				}

				// The trimmed template is saved before any sheet coordinates are written.
				doc.Save( m_strTempTemplate, m_mapTemplate );

				{
					// The selection is parsed once. An empty list writes every sheet in the grid.
					List<Point> pts = IndicesFromSheetNames(m_editRange.strGetValue());
					List<string> filesCreated = new List<string>();

					try
					{
						for( int y = 0; y < m_iSheetsY; ++y )
						{
							for( int x = 0; x < m_iSheetsX; ++x )
							{
								Point pt = new Point(x,y);
								if( pts.Count == 0 || pts.Contains( pt ) )
								{
									++iCounter;
									// The progress total is either the full grid or the number of
									// selected names. Selected names outside the grid still count
									// toward it.
									int iMaxSteps = pts.Count == 0 ? (m_iSheetsX * m_iSheetsY) : pts.Count;
									CSYS.ProgName( string.Format( CultureInfo.InvariantCulture, _("Creating sheet {0} ({1} of {2})"), SheetNameFromIndex(pt), iCounter, iMaxSteps ), 0 );
									CSYS.ProgUpdateL( iCounter, iMaxSteps );
									if( 1 == CSYS.iCheckStop() )
										CSYS.Cancel();

									// The file name is the prefix, then an underscore when a
									// prefix is given, then the sheet name, in the output folder.
									// Example: prefix Area and cell (2,5) give Area_C5.map.
									strSheetFilename = m_editPrefix.strGetValue();

									if( strSheetFilename.Length > 0 )
									{
										strSheetFilename = string.Format( "{0}_", strSheetFilename );
									}

									strSheetFilename = Path.Combine(m_folderOutput.Value, string.Format("{0}.map", strSheetFilename + SheetNameFromIndex(new Point(x,y)) ));

									// The sheet box is in data units with the margin included, or
									// in degrees for lat/long.
									BoundingBox area = AreaFromIndexes(new Point( x, y ));

									if (m_dataView != null)
									{
										if (m_dataView.coordinates.Hasxycoordinates())
										{
											// The margin added here reverses the one subtracted in
											// AreaFromIndexes.
											m_dataView.coordinates.xycoordinates.Addminx( new Altova.Types.SchemaDouble( area.m_dMinX + m_dMargin ));
											m_dataView.coordinates.xycoordinates.Addmaxx( new Altova.Types.SchemaDouble( area.m_dMaxX - m_dMargin ));
											m_dataView.coordinates.xycoordinates.Addminy( new Altova.Types.SchemaDouble( area.m_dMinY + m_dMargin ));
											m_dataView.coordinates.xycoordinates.Addmaxy( new Altova.Types.SchemaDouble( area.m_dMaxY - m_dMargin ));
										}
										else
										{
											// Lat/long sheets are written with the exact box,
											// since they carry no margin.
											m_dataView.coordinates.latloncoordinates.Addminlon( new Altova.Types.SchemaDouble( area.m_dMinX ));
											m_dataView.coordinates.latloncoordinates.Addmaxlon( new Altova.Types.SchemaDouble( area.m_dMaxX ));
											m_dataView.coordinates.latloncoordinates.Addminlat( new Altova.Types.SchemaDouble( area.m_dMinY ));
											m_dataView.coordinates.latloncoordinates.Addmaxlat( new Altova.Types.SchemaDouble( area.m_dMaxY ));
										}
									}

									// The template is saved for each sheet with that sheet's
									// coordinates. The first sheet creates the native template;
									// later ones only refresh it from the file.
									doc.Save( m_strTempTemplate, m_mapTemplate );

									if (1 == iCounter)
									{
										if (m_oMAPTemplate != null)
										{
											m_oMAPTemplate.Dispose();
											m_oMAPTemplate = null;
										}

										m_oMAPTemplate = CMAPTEMPLATE.Create( m_strTempTemplate, "", 1 );
									}
									else
										m_oMAPTemplate.Refresh();

									// The scale is added after the save, so the saved template
									// holds only coordinates for CreateMap.
									if (m_dataView != null)
										m_dataView.coordinates.Addscale( new Altova.Types.SchemaDouble( m_dScale ));

									// The file is unloaded before deletion, so an open copy cannot
									// lock it or survive.
									Ixritra.Desktop.GXNet.CEMAP.UnLoad( strSheetFilename );

									if( File.Exists( strSheetFilename ) )
									{
										File.Delete( strSheetFilename );
									}

									// The new map is built from the refreshed native template,
									// using the wizard's ini group.
									m_oMAPTemplate.CreateMap( strSheetFilename, "MAPPRODUCTION_MAKESHEETS" );

									// The new sheet map is opened, and its Data view's clip
									// polygon is read into oMAPVIEW2. That polygon is later drawn
									// as the coverage box in each extra view.
									oMAP_PREVIEW = CMAP.Create( strSheetFilename, 2 );

									oMVIEW_WORK2 = CMVIEW.Create( oMAP_PREVIEW, "Data", 2 );
									oMVIEW_WORK2.GetClipPLY( oMAPVIEW2 );

									// An external clip polygon is registered on the new sheet.
									// Later, every group but "Coordinates" is bound to it (when n
									// ≥ 0).
									oMVIEW_WORK = CMVIEW.Create( m_oMAP, "Data", 0 );
									// The source Data view's clip polygon is read before it is
									// registered on the new sheet.
									oMVIEW_WORK.GetClipPLY( oMAPVIEW );

									int n = oMVIEW_WORK2.iSetExtClipPLY( 0, "Regional Mask", oMAPVIEW );

									// oIPJ_OLD2 receives the source Data projection.
									oMVIEW_WORK.GetUserIPJ( oIPJ_OLD2 );

									// Every group is copied except the coordinate grid. The new
									// sheet's template draws its own grid.
									oMVIEW_WORK.MarkAllGroups( 1 );
									if( oMVIEW_WORK.iExistGroup( "Coordinates" ) != 0 )
									{
										oMVIEW_WORK.MarkGroup( "Coordinates", 0 );
									}

									oMVIEW_WORK2.GroupClipMode( 1 );
									oMVIEW_WORK.CopyMarkedGroups( oMVIEW_WORK2 );

									oMVIEW_WORK.Dispose();
									oMVIEW_WORK = null;

									if (n >= 0)
									{
										CLST cLST = CLST.Create(2080);
										oMVIEW_WORK2.iListGroups(cLST, 0);
										for (int i = 0; i < cLST.iSize(); i++)
										{
											string strGroup = string.Empty;
											cLST.GtItem(0, i, ref strGroup);
											if (strGroup != TranslateForm._n("Coordinates"))
											{
												oMVIEW_WORK2.SetGroupExtClipPLY(strGroup, n);
											}
										}
									}

									oMVIEW_WORK2.Dispose();
									oMVIEW_WORK2 = null; 

									// Only extra views that survived the earlier filtering are
									// handled, matched by name with case ignored.
									foreach (ExtraViewInfo view in m_extraViews)
									{
										bool found = false;
										foreach( maptemplate.viewType t in m_mapTemplate.views.Myviews )
										{
											if( string.Compare( view.TemplateView, t.name.Value, true ) == 0 )
											{
												found = true;
												break;
											}
										}

										if( found )
										{
											// Copy this view from the MAP 
											if( !string.IsNullOrEmpty( view.MapView ) && m_oMAP.iExistView( view.MapView ) != 0 )
											{
												// The source map view's projection, clip polygon and
												// extents are carried into the template view of the
												// same name on the new sheet, and all its groups are
												// copied in.
												oMVIEW_WORK2 = CMVIEW.Create( oMAP_PREVIEW, view.TemplateView, 1 );
												oMVIEW_WORK = CMVIEW.Create( m_oMAP, view.MapView, 0 );

												// Get the MAP (non-template) view's clip poly.
												oMVIEW_WORK.GetClipPLY( clipper );
												oMVIEW_WORK.GetUserIPJ( oIPJ_OLD );
												GetExtents( oMVIEW_WORK, oIPJ_OLD, ref xminTmpl, ref yminTmpl, ref xmaxTmpl, ref ymaxTmpl, ref lonMinTmpl, ref latMinTmpl, ref lonMaxTmpl, ref latMaxTmpl );

												// Use the map view's projection
												oMVIEW_WORK2.SetIPJ( oIPJ_OLD );

												// Template placements are multiplied by the base
												// unit factor to give mm for BestFitWindow.
												double dViewMinX = view.View.initialplacement.minx.Value * m_dBaseUnitConv;
												double dViewMinY = view.View.initialplacement.miny.Value * m_dBaseUnitConv;
												double dViewMaxX = view.View.initialplacement.maxx.Value * m_dBaseUnitConv;
												double dViewMaxY = view.View.initialplacement.maxy.Value * m_dBaseUnitConv;

												// A geographic source view is fitted in lat/long.
												// Other views are fitted in their projected extents.
												if( oIPJ_OLD.iSourceType() == 2 )
													oMVIEW_WORK2.BestFitWindow( ref dViewMinX, ref dViewMinY, ref dViewMaxX, ref dViewMaxY,
																				ref lonMinTmpl, ref latMinTmpl, ref lonMaxTmpl, ref latMaxTmpl,
																				1 );
												else
													oMVIEW_WORK2.BestFitWindow( ref dViewMinX, ref dViewMinY, ref dViewMaxX, ref dViewMaxY,
																				ref xminTmpl, ref yminTmpl, ref xmaxTmpl, ref ymaxTmpl,
																				1 );
												oMVIEW_WORK2.SetIPJ( oIPJ_OLD );

												// Set it's clip poly to the copied view's
												oMVIEW_WORK2.SetClipPLY( clipper );

												// Copy the view into this one
												oMVIEW_WORK.MarkAllGroups( 1 );
												oMVIEW_WORK.CopyMarkedGroups( oMVIEW_WORK2 );

												// Release this copied view
												oMVIEW_WORK.Dispose();
												oMVIEW_WORK = null;
											}

											// Create an empty MAP view.
											else
												oMVIEW_WORK2 = CMVIEW.Create( oMAP_PREVIEW, view.TemplateView, 2 );

											// Index rectangles are drawn in a group named
											// SheetCoverage.
											if( view.DrawIndex )
											{
												// The line thickness is in mm, so it is multiplied
												// by the view's mm scale to give view units.
												double scale = oMVIEW_WORK2.rScaleMM();
												int colIndexRect = GeoColourConverter.iColour2Geo( view.IndexColor );
												int colIndexRectTransparent = GeoColourConverter.iColour2Geo( Color.Transparent );

												oMVIEW_WORK2.GroupClipMode( 1 );
												oMVIEW_WORK2.StartGroup( "SheetCoverage", 0 );
												if( view.FillIndex )
												{
													oMVIEW_WORK2.FillColor( colIndexRect );
													oMVIEW_WORK2.LineColor( colIndexRectTransparent );
													oMVIEW_WORK2.LineThick( view.IndexThickness * scale );
													oMVIEW_WORK2.Transparency( 0.5 );
													// The coverage box is the new sheet's own Data clip
													// polygon, drawn in this extra view.
													oMVIEW_WORK2.PolygonPLY( oMAPVIEW2 );
												}

												// The outline is always drawn. When FillIndex is
												// set, a half-transparent fill with an invisible
												// outline is drawn first.
												oMVIEW_WORK2.Transparency( 1.0 );
												oMVIEW_WORK2.FillColor( colIndexRectTransparent );
												oMVIEW_WORK2.LineColor( colIndexRect );
												oMVIEW_WORK2.LineThick( view.IndexThickness * scale );
												oMVIEW_WORK2.PolygonPLY( oMAPVIEW2 );
											}

											oMVIEW_WORK2.Dispose();
											oMVIEW_WORK2 = null;
										}
									}

									// Each sheet is committed and closed before the next one
									// starts. Its file is recorded only after that succeeds.
									oMAP_PREVIEW.Commit();
									oMAP_PREVIEW.Dispose();
									oMAP_PREVIEW = null;

									filesCreated.Add( strSheetFilename );
								}
							}
						}
					}
					catch(System.Exception e)
					{
						// Sheets already written are still loaded or added to the project by the
						// finally block when a later sheet fails.
						throw e;
					}
					finally
					{
						// If check controls state, these are loaded, otherwise they are just added to the project
						if( m_checkBoxLoadMaps.CheckState == CheckState.Checked )
						{
							// Only files that were fully written are loaded or added.
							foreach( string str in filesCreated )
							{
								CEMAP.Load( str );
							}
						}
						else
						{
							foreach( string str in filesCreated )
							{
								CPROJ.iAddDocument( str, "Map", 0 );
							}
						}
					}
				}
			}
			finally
			{
				// Handles still open after an exception are released here. Handles already
				// disposed in the loop were set to null, so they are not disposed twice.
				CSYS.Progress ( 0 );

				if (oMAPVIEW2 != null) oMAPVIEW2.Dispose();
				if (oMAPVIEW != null) oMAPVIEW.Dispose();
				if (oIPJ_OLD2 != null) oIPJ_OLD2.Dispose();
				if (oMVIEW_WORK != null) oMVIEW_WORK.Dispose();
				if (clipper != null) clipper.Dispose();
				if (oIPJ_OLD != null) oIPJ_OLD.Dispose();

				// These should be disposed in the try's scope also in case of aborts 
				if( oMVIEW_WORK2 != null ) oMVIEW_WORK2.Dispose();
				if( oMAP_PREVIEW != null ) oMAP_PREVIEW.Dispose();
			}
		}
		
		/// <summary>
		/// Writes the Data projection into the template's Data coordinates, whichever kind exists,
		/// and sets their bounds to 0 until Execute fills them for each sheet. For a geographic
		/// source, a projected copy fitted to the data's lon/lat extents is written instead. An
		/// existing projection node is replaced, not merged.
		/// </summary>
		private void SetupCoordinates()
		{
			string strProjName = "";
			string strProjDatum = "";
			string strProjType = "";
			string strProjUnits = "";
			string strLocatDatum = "";
			m_oDataIPJ.IGetGXF(ref strProjName, ref strProjDatum, ref strProjType, ref strProjUnits, ref strLocatDatum);

			// A geographic source has no projected units for sheet sizes, so a projection fitted
			// to the data extents stands in.
			if( m_oDataIPJ.iSourceType() == 2 )
			{
				CIPJ ipj = CIPJ.Create();
				m_oDataIPJ.Copy(ipj);
				ipj.MakeProjected( m_dMinLon, m_dMinLat, m_dMaxLon, m_dMaxLat );
				ipj.IGetGXF(ref strProjName, ref strProjDatum, ref strProjType, ref strProjUnits, ref strLocatDatum);
				ipj.Dispose();
			}

			if( m_dataView.coordinates.Hasxycoordinates() )
			{
				m_dataView.coordinates.xycoordinates.Addminx( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.xycoordinates.Addminy( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.xycoordinates.Addmaxx( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.xycoordinates.Addmaxy( new Altova.Types.SchemaDouble( 0.0 ));

				if( m_dataView.coordinates.xycoordinates.Hasprojection() )
					m_dataView.coordinates.xycoordinates.Removeprojection();

				m_dataView.coordinates.xycoordinates.Addprojection( m_dataView.coordinates.xycoordinates.Newprojection() );
				m_dataView.coordinates.xycoordinates.projection.Addname( new Altova.Types.SchemaString( strProjName ));
				m_dataView.coordinates.xycoordinates.projection.Adddatum( new Altova.Types.SchemaString( strProjDatum ));
				m_dataView.coordinates.xycoordinates.projection.Addmethod( new Altova.Types.SchemaString( strProjType ));
				m_dataView.coordinates.xycoordinates.projection.Addunits( new Altova.Types.SchemaString( strProjUnits ));
				m_dataView.coordinates.xycoordinates.projection.Addlocaldatum( new Altova.Types.SchemaString( strLocatDatum ));
			}
			else if( m_dataView.coordinates.Haslatloncoordinates() )
			{
				m_dataView.coordinates.latloncoordinates.Addminlon( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.latloncoordinates.Addminlat( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.latloncoordinates.Addmaxlon( new Altova.Types.SchemaDouble( 0.0 ));
				m_dataView.coordinates.latloncoordinates.Addmaxlat( new Altova.Types.SchemaDouble( 0.0 ));

				if( m_dataView.coordinates.latloncoordinates.Hasprojection() )
					m_dataView.coordinates.latloncoordinates.Removeprojection();

				m_dataView.coordinates.latloncoordinates.Addprojection( m_dataView.coordinates.latloncoordinates.Newprojection() );
				m_dataView.coordinates.latloncoordinates.projection.Addname( new Altova.Types.SchemaString( strProjName ));
				m_dataView.coordinates.latloncoordinates.projection.Adddatum( new Altova.Types.SchemaString( strProjDatum ));
				m_dataView.coordinates.latloncoordinates.projection.Addmethod( new Altova.Types.SchemaString( strProjType ));
				m_dataView.coordinates.latloncoordinates.projection.Addunits( new Altova.Types.SchemaString( strProjUnits ));
				m_dataView.coordinates.latloncoordinates.projection.Addlocaldatum( new Altova.Types.SchemaString( strLocatDatum ));

				// Lat/long templates rotate by default, which makes
				// dCalculateTemplateScaleFromLLExtents correct for the projection's tilt.
				if( !m_dataView.coordinates.latloncoordinates.Hasrotate() )
					m_dataView.coordinates.latloncoordinates.Addrotate( new Altova.Types.SchemaBoolean( true ));
            }
		}

		/// <summary>
		/// Builds the sheet name for a grid cell from the column letters and then the row number.
		/// Row 0 is the top row of the grid, because AreaFromIndexes flips Y. Example: Point(0,0)
		/// gives A0, and Point(25,3) gives Z3.
		/// </summary>
		internal static string SheetNameFromIndex( Point pt )
		{
			string name = string.Empty;
			// Columns 0 to 25 take one letter. Higher columns take a second letter in front,
			// worked out from X / 26. Example: X=27 gives "BB". Column 26 gives "BA", because the
			// prefix letter counts from 'A' plus 1.
			int c = pt.X / 26;

			if( c > 0 )
			{
				// Hack to force culture
				name = string.Concat( name, ((char)('A' + c)).ToString() );
			}

			c = pt.X % 26;
			
			// Hack to force culture
			name = string.Concat( name, ((char)('A' + c)).ToString() );

			// The row number is appended as a plain integer. Example: Point(2,5) gives "C5".
			return string.Format( CultureInfo.InvariantCulture, TranslateForm._n("{0}{1}"), name, pt.Y );
		}

		/// <summary>
		/// Parses a comma-separated list of sheet names into grid cells, ignoring case and any
		/// spaces around each name. Repeated names and cells outside the grid are kept in the list.
		/// Example: "a1, c5" gives (0,1) and (2,5).
		/// </summary>
		internal static List<Point> IndicesFromSheetNames( string strNames )
		{
			List<Point> pts = new List<Point>();

			// An empty string or one made only of commas gives an empty list. Callers treat an
			// empty list as "all sheets".
			var names = strNames.Split( new char[] { ',' } );
			foreach( var str in names )
			{
                var name = str.Trim().ToUpper();    // Make wizard case agnostic
				if( name.Length > 0 && name[0] >= 'A' && name[0] <= 'Z' )
				{
					int i, x, y;

					for( i = 0, x = 0; i < name.Length && name[i] >= 'A' && name[i] <= 'Z'; ++i )
					{
						// This decodes the letters as base 26 with 'A'=0. That is not the inverse
						// of SheetNameFromIndex for two-letter names. Example: "BA" decodes to 26,
						// and "BB" to 27.
						x = (x * 26) + ( name[i] - 'A' );
					}

					// A name with letters but no number after them is skipped. So is one whose
					// number will not parse. Bad entries are dropped without any message.
					if( i < name.Length && int.TryParse( name.Substring( i ), out y ) )
					{
						pts.Add( new Point( x, y ) );
					}
				}
			}

			return pts;
		}

		/// <summary>
		/// Calculate all 4 coordinates of a subdivision of a map from it's grid index.
		/// Geogaphic values will be returned if the Data view uses lat/long coordinates. It includes the margin
		/// </summary>
		/// <param name="pt">The grid index of the sheet</param>
		private BoundingBox AreaFromIndexes( Point pt )
		{
			// All four fields are set to 0 first, because a local struct must be fully assigned
			// before it is returned.
			BoundingBox area;
			area.m_dMinX = 0.0;
			area.m_dMaxX = 0.0;
			area.m_dMinY = 0.0;
			area.m_dMaxY = 0.0;

			if( m_dataView.coordinates.Hasxycoordinates() )
			{
				// XY sheets start a margin below and to the left of the chosen origin, so each
				// sheet's data area overlaps its neighbours by the margin. Execute then adds the
				// margin back, giving the Data view's own coordinates exactly one sheet range per
				// step. Example: start 1000, range 500, margin 20, column 1 gives 1480..1980, and
				// the view becomes 1500..1960.
				area.m_dMinX = -m_dMargin + m_dXStart + pt.X * m_dXRange;

				area.m_dMaxX = area.m_dMinX + m_dXRange;

				// Row 0 is the top row. The Y index is flipped so that sheet names count downward
				// from the north while coordinates grow upward. Example: with 3 rows, row 0 uses
				// multiplier 2 and row 2 uses multiplier 0.
				area.m_dMinY = -m_dMargin + m_dYStart + ((m_iSheetsY - 1)-pt.Y) * m_dYRange;

				area.m_dMaxY = area.m_dMinY + m_dYRange;
			}
			else
			{
				// Lat/long sheets have no margin. The coordinates written into the template are
				// these exact geographic bounds.
				area.m_dMinX = m_dLonStart + ( pt.X * m_dXRange );

				area.m_dMaxX = area.m_dMinX + m_dXRange;

				area.m_dMinY = m_dLatStart + ( (( m_iSheetsY - 1 ) - pt.Y) * m_dYRange );

				area.m_dMaxY = area.m_dMinY + m_dYRange;
			}

			return area;
		}

        /// <summary>
        /// Opens the template's Data view properties editor and checks the lon/lat increments it
        /// leaves, reopening the editor until they pass or the user cancels. On OK the layout is
        /// recalculated. On cancel the increments from before the first opening are put back, with
        /// -1 meaning none was set.
        /// </summary>
        private void EditViewProperties()
        {
			double loninc = -1;
			double latinc = -1;
			if( m_dataView.coordinates.Hasloninc() )
				loninc = m_dataView.coordinates.loninc.DoubleValue();
			if( m_dataView.coordinates.Haslatinc() )
				latinc = m_dataView.coordinates.latinc.DoubleValue();

			DialogResult dr;

			// The editor is shown again until the increments pass or the user cancels.
			while( true )
			{
				dr = MapTemplateUtil.EditViewPropertiesForMapProduction(ref m_mapTemplate, TranslateForm._n("Data") );

				if( dr != DialogResult.OK )
					break;

				string strErrorMessage = string.Empty;

				if( m_dataView.coordinates.Hasloninc() )
				{
					double l = m_dataView.coordinates.loninc.DoubleValue();

					// The whole-degree part must be above 0 and below 360.
					if( l <= 0 || l >= 360 )
					{
						strErrorMessage = _("Degrees of long increment must be strictly between 0 and 360.");
					}
					else
					{
						string strLon = Convert.ToString(l);

						if( strLon.Contains( "." ) )
						{
							// The increments are read as degrees.minutesSeconds in decimal digits.
							// Only the first digit of minutes and seconds is checked. Example:
							// 1.30 passes and 1.7 fails as 70 minutes.
							string strMinutes = strLon.Substring( strLon.IndexOf( '.' ) + 1 ,1 );

							if( Convert.ToInt32( strMinutes ) >= 6 )
							{
								strErrorMessage = _("Minutes of long increment must be less than 60.");
							}
							else if( strLon.Substring( strLon.IndexOf( '.' ) + 1).Length > 2 )
							{
								string strSeconds = strLon.Substring( strLon.IndexOf( '.' ) + 3, 1 );

								if( Convert.ToInt32( strSeconds ) >= 6 )
								{
									strErrorMessage = _("Seconds of long increment must be less than 60.");
								}
							}
						}
					}
				}

				if( m_dataView.coordinates.Haslatinc() )
				{
					double l = m_dataView.coordinates.latinc.DoubleValue();

					if( l <= 0 || l >= 360 )
					{
						strErrorMessage = _("Degrees of lat increment must be strictly between 0 and 360.");
					}
					else
					{
						string strLat = Convert.ToString(l);

						if( strLat.Contains( "." ) )
						{
							string strMinutes = strLat.Substring( strLat.IndexOf( '.' ) + 1 ,1 );
							
							if( Convert.ToInt32( strMinutes ) >= 6 )
							{
								strErrorMessage = _("Minutes of lat increment must be less than 60.");
							}
							else if( strLat.Substring( strLat.IndexOf( '.' ) + 1).Length > 2 )
							{
								string strSeconds = strLat.Substring( strLat.IndexOf( '.' ) + 3, 1 );

								if( Convert.ToInt32( strSeconds ) >= 6 )
								{
									strErrorMessage = _("Seconds of lat increment must be less than 60.");
								}
							}
						}
					}
				}

				// Only the last error found is shown, since each later check overwrites the
				// message.
				if( strErrorMessage.Length > 0 )
				{
					MessageBox.Show( string.Format( _("{0} Please try again."), strErrorMessage),
									 _("Invalid Lat/Long Increments"),
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Error);
				}
				else
					break; //everything is okay get out of the loop & continue
			}

			if( DialogResult.OK == dr )
				ValidateSufficientInfoInteractive();
			else
			{
				// On cancel, the increments are put back to their values from before the dialog.
				if( m_dataView.coordinates.Hasloninc() )
					m_dataView.coordinates.Removeloninc();
				if( m_dataView.coordinates.Haslatinc() )
					m_dataView.coordinates.Removelatinc();
				if( loninc != -1 )
					m_dataView.coordinates.Addloninc( new Altova.Types.SchemaDouble( loninc ));
				if( latinc != -1 )
					m_dataView.coordinates.Addlatinc( new Altova.Types.SchemaDouble( latinc ));
			}
		}

		/// <summary>
		/// Sets the sheet range and margin for a scale and switches the page 1 layout to match the
		/// Data view's coordinate kind. XY ranges come from the paper size and scale. Lat/long
		/// ranges come from the range edits, or from the scale when both are unset. The radio is
		/// set with interactive changes turned off, so this does not rebuild the coordinates.
		/// </summary>
		public void CalcScaleWidths (double dScale)
		{		
			if( m_dataView.coordinates.Hasxycoordinates() )
			{
				m_bRadioChangesInteractive = false;
				m_radioXY.Checked = true;
				m_bRadioChangesInteractive = true;
				
				m_editRealLonRange.Enabled = false;
				m_editRealLatRange.Enabled = false;
				m_editRealLonRange.Visible = false;
				m_editRealLatRange.Visible = false;
				m_lblXOffset.Text = _("X offset:");
				m_lblYOffset.Text = _("Y offset:");
				m_lblLatRange.Enabled = false;
				m_lblLonRange.Enabled = false;
				m_lblLatRange.Visible = false;
				m_lblLonRange.Visible = false;
				
				m_butViewProps.Location = new System.Drawing.Point( m_butViewProps.Location.X, iXYEditViewCoordsButtonYLoc );
				groupBox5.Size = new System.Drawing.Size (groupBox5.Size.Width, iXYGroupBoxYSize);

				// The margin comes from the template's datamargin, or from the schema default when
				// there is none, converted to mm.
				double dMarginInHundredthsInch = m_dataView.coordinates.Hasdatamargin() ?
													 GeoBaseLengthMeasureConverter.dGetConv( m_dataView.coordinates.datamargin.ToString(), TranslateForm._n("mm") ) :
													 GeoBaseLengthMeasureConverter.dGetConv( maptemplate.coordinatesType.GetdatamarginDefault(), TranslateForm._n("mm") );

				// The data-view size is in mm on paper. Multiplying by the scale and dividing by
				// 1000 times the unit factor gives the ground size in data units. Example: 500 mm
				// at 1:50000 with metre units gives 25000.
				m_dXRange = dScale * m_dXMM / (1000.0 * m_dUnitConv);
				m_dYRange = dScale * m_dYMM / (1000.0 * m_dUnitConv);
				// The datamargin is converted with a "mm" target, so the same paper-to-ground
				// formula turns the margin into data units.
				m_dMargin = dScale * dMarginInHundredthsInch / (1000.0 * m_dUnitConv);
			}
			else if( m_dataView.coordinates.Haslatloncoordinates() )
			{
				m_bRadioChangesInteractive = false;
				m_radioLatLon.Checked = true;
                m_bRadioChangesInteractive = true;
				
				m_editRealLonRange.Enabled = true;
				m_editRealLatRange.Enabled = true;
				m_editRealLonRange.Visible = true;
				m_editRealLatRange.Visible = true;
				m_lblLatRange.Enabled = true;
				m_lblLonRange.Enabled = true;
				m_lblLatRange.Visible = true;
				m_lblLonRange.Visible = true;
				m_lblXOffset.Text = _("Long offset:");
				m_lblYOffset.Text = _("Lat offset:");
				m_butViewProps.Location = new System.Drawing.Point( m_butViewProps.Location.X, iLLEditViewCoordsButtonYLoc );
				groupBox5.Size = new System.Drawing.Size (groupBox5.Size.Width, iLLGroupBoxYSize);

				// The range edits return -1e32 when empty, and that counts as unset here.
				m_dXRange = m_editRealLonRange.dGetValue();
				m_dYRange = m_editRealLatRange.dGetValue();

				// This fallback is used only when both ranges are unset or zero. In that case the
				// ranges come from the scale. One range given alone is left as is, and it fails
				// the positive-range check in the caller.
				if (m_dXRange <= 0.0 && m_dYRange <= 0.0)
				{
					double dXMinLL = 0.0;
					double dYMinLL = 0.0;
					double dXMaxLL = 0.0;
					double dYMaxLL = 0.0;

					CalculateLLExtentsFromTemplateScale(dScale, ref dXMinLL, ref dYMinLL, ref dXMaxLL, ref dYMaxLL);

					m_dXRange = dXMaxLL - dXMinLL;
					m_dYRange = dYMaxLL - dYMinLL;
				}

				m_dMargin = 0.0;
			}
		}


		/// <summary>
		/// This method verifies that enough info is available to the Wizard to perform the sheet generation.
		/// </summary>
		/// <param name="strSheetInfo">Will be assigned a string describing info on the wizard's sheets</param>
		/// <param name="iQuantity">Will be assigned the amount of sheets that can be produced (none if error)</param>
		/// <param name="strLayout">Will be assigned a string describing the layout of sheets (none if error)</param>
		/// <param name="strSheetExtent">Will be assgined information the extents of one map sheet (none if error)</param>
		/// <returns>Whether a sheet source information is available</returns>
		private bool bCalculateSufficientInfo(ref string strSheetInfo,
											  ref int iQuantity, ref string strLayout,
											  ref string strSheetExtent)
		{
			// Works out the sheet grid from the scale, ranges and offsets, and stores the counts,
			// ranges, origin, margin and scale in fields for later use. It returns false, with a
			// message in strSheetInfo, on a bad scale, bad ranges, an offset past the data, a
			// sheet too small for the ranges, or too many sheets. strLayout, strSheetExtent and
			// iQuantity are set only as far as the calculation got.
			string sbValue = "";
			string sbValue2 = "";
			// XY values are shown in the Data projection's units and lat/long values in degrees.
			string strCoordinateType = m_dataView.coordinates.Hasxycoordinates() ? m_strUnits : _("degrees");
			m_editRealXOffset.Units = strCoordinateType;
			m_editRealYOffset.Units = strCoordinateType;

			if( m_dataView.Hascoordinates() )
			{
				if( m_dataView.coordinates.Hasxycoordinates() )
				{
					// The source info label shows the data's own width and height.
					CSTR.IFormatReal( m_dMaxX - m_dMinX, ref sbValue, 5, 16 , 10);
					CSTR.IFormatReal( m_dMaxY - m_dMinY, ref sbValue2, 5, 16 , 10);
				}
				else if( m_dataView.coordinates.Haslatloncoordinates() )
				{
					CSTR.IFormatReal( m_dMaxLon - m_dMinLon, ref sbValue, 5, 16 , 7);
					CSTR.IFormatReal( m_dMaxLat - m_dMinLat, ref sbValue2, 5, 16 , 7);
				}

				m_lblSourceInfo.Text = String.Format(_("{0}x{1} {2}"), sbValue.Trim(),  sbValue2.Trim(), strCoordinateType);
				
				//Calculate rest
				string sbSheetInfo = "";
				double dScale = m_editScale.dGetValue();
				// -1e32 is the "not entered" value the edit controls use. Lat/long mode may go on
				// without a scale, because the ranges can define it.
				if (dScale == -1e32 || dScale < 1)
				{
					if( m_dataView.coordinates.Hasxycoordinates() )
					{
						strSheetInfo = _("Invalid sheet scale, cannot determine sheet layout!");
						m_rtbAdditionalInfo.Text = sbSheetInfo;
                        return false;
					}
				} 

				CalcScaleWidths (dScale);

				// This catches XY ranges from a tiny scale, and lat/long cases where only one
				// range is set.
				if (m_dXRange <= 0.0 || m_dYRange <= 0.0)
				{
                    strSheetInfo = _("Invalid sheet scale, cannot determine sheet layout!");
					m_rtbAdditionalInfo.Text = sbSheetInfo;
					return false;
				}

				if( m_dataView.coordinates.Hasxycoordinates() )
				{
					CSTR.IFormatReal( m_dXRange, ref sbValue, 5, 16 , 10);
					CSTR.IFormatReal( m_dYRange, ref sbValue2, 5, 16 , 10);
				}
				else if( m_dataView.coordinates.Haslatloncoordinates() )
				{
					CSTR.IFormatReal( m_dXRange, ref sbValue, 5, 16 , 7 );
					CSTR.IFormatReal( m_dYRange, ref sbValue2, 5, 16 , 7 );
				}

				strSheetExtent = String.Format(_("{0}x{1} {2}"), sbValue.Trim(), sbValue2.Trim(), strCoordinateType);

				//Avoid exception from m_editRealXOffset, etc. when invalid scale:
				if (m_dXRange <= 0.0 || m_dYRange <= 0.0)
				{
                    strSheetInfo = String.Format(_("Sheet scale is not valid!{0}Resulted in bad sheet data extents: {1}."), "\r\n", strSheetExtent);
					m_rtbAdditionalInfo.Text = sbSheetInfo;
					return false;
				}

				// Empty offset edits give -1e32.
				m_dXStart = m_editRealXOffset.dGetValue( );
				m_dYStart = m_editRealYOffset.dGetValue( );
				// Example: a data minimum X of 500 with an offset of 200 gives a start of 700.
				if (m_dataView.coordinates.Hasxycoordinates())
				{
					// -1e32 means no offset was entered. A value that was entered counts from the
					// data minimum, not as an absolute coordinate.
					if (m_dXStart == -1e32)
						m_dXStart = m_dMinX;
					else m_dXStart = m_dMinX + m_dXStart;

					if (m_dYStart == -1e32)
						m_dYStart = m_dMinY;
					else
						m_dYStart = m_dMinY + m_dYStart;

					// The offset is checked only against the maximum. A negative offset is allowed
					// and starts the grid before the data.
					if (m_dXStart > m_dMaxX)
					{
						CSTR.IFormatReal( m_dMaxX - m_dMinX, ref sbValue, 5, 16 , 10);
						strSheetInfo = String.Format(_("The X offset must be smaller than {0}, which is the source data's X range"), sbValue);
						if( m_bUseErrorIndicators )
							ControlErrorProvider.SetError( m_editRealXOffset, strSheetInfo);
						m_rtbAdditionalInfo.Text = sbSheetInfo;
						return false;
					}
					if (m_dYStart > m_dMaxY)
					{
						CSTR.IFormatReal( m_dMaxY - m_dMinY, ref sbValue, 5, 16 , 10);
						strSheetInfo = String.Format(_("The Y offset must be smaller than {0}, which is the source data's Y range"), sbValue);
						if( m_bUseErrorIndicators )
							ControlErrorProvider.SetError( m_editRealYOffset, strSheetInfo);
						m_rtbAdditionalInfo.Text = sbSheetInfo;
						return false;
					}
				}
				else
				{
					// Lat/long offsets follow the same rule, in degrees from the data minimum.
					if (m_dXStart == -1e32)
						m_dXStart = m_dMinLon;
					else m_dXStart = m_dMinLon + m_dXStart;

					if (m_dYStart == -1e32)
						m_dYStart = m_dMinLat;
					else
						m_dYStart = m_dMinLat + m_dYStart;

					if (m_dXStart > m_dMaxLon)
					{
						CSTR.IFormatReal( m_dMaxLon - m_dMinLon, ref sbValue, 5, 16 , 7 );
						strSheetInfo = String.Format(_("The Long offset must be smaller than {0}, which is the source data's Long range"), sbValue);
						if( m_bUseErrorIndicators )
							ControlErrorProvider.SetError( m_editRealXOffset, strSheetInfo);
						m_rtbAdditionalInfo.Text = sbSheetInfo;
						return false;
					}
					if (m_dYStart > m_dMaxLat)
					{
						CSTR.IFormatReal( m_dMaxLat - m_dMinLat, ref sbValue, 5, 16 , 7 );
						strSheetInfo = String.Format(_("The Lat offset must be smaller than {0}, which is the source data's Lat range"), sbValue);
						if( m_bUseErrorIndicators )
							ControlErrorProvider.SetError( m_editRealYOffset, strSheetInfo);
						m_rtbAdditionalInfo.Text = sbSheetInfo;
						return false;
					}
				}

				// Example in XY: start 1000, margin 20, range 500 and data max 2200 give 1480 and
				// then 1980, both below 2200. The loop stops at 2480, so there are 3 columns.
				m_iSheetsX = 1;
				m_iSheetsY = 1;

				if( m_dataView.coordinates.Hasxycoordinates() )
				{
					// Columns are added until the right edge of the last sheet reaches the data
					// maximum. So there is always at least one sheet, even when the range is
					// larger than the data.
					while (m_dXStart - m_dMargin + m_dXRange * m_iSheetsX < m_dMaxX)
   						m_iSheetsX++;

					while (m_dYStart - m_dMargin + m_dYRange * m_iSheetsY < m_dMaxY)
						m_iSheetsY++;

					m_dScale = dScale;
				}
                else if( m_dataView.coordinates.Haslatloncoordinates() )
				{
					m_dLonStart = m_dXStart;
					m_dLatStart = m_dYStart;

                    // In lat/long mode the same rule applies with no margin. Example: start 10,
                    // range 2, max 15 gives 3 columns (10 + 2*3 = 16 ≥ 15).
                    while (m_dXStart + m_dXRange * m_iSheetsX < m_dMaxLon)
						m_iSheetsX++;

					while (m_dYStart + m_dYRange * m_iSheetsY < m_dMaxLat)
						m_iSheetsY++;

					// dTemplateScale stays 0 unless both ranges are given.
					double dTemplateScale = 0.0;

					// With a scale but without both ranges, the ranges that this scale would give
					// are shown as a hint.
					if (dScale >= 1)
					{
						if (m_editRealLonRange.dGetValue() <= 0 || m_editRealLatRange.dGetValue() <= 0)
						{
							double dXMinLL = 0.0;
							double dYMinLL = 0.0;
							double dXMaxLL = 0.0;
							double dYMaxLL = 0.0;
						
							CalculateLLExtentsFromTemplateScale(dScale, ref dXMinLL, ref dYMinLL, ref dXMaxLL, ref dYMaxLL);

							double dXRange = dXMaxLL - dXMinLL;
							double dYRange = dYMaxLL - dYMinLL;

							CSTR.IFormatReal( dXRange, ref sbValue, 5, 16 , 7);
							CSTR.IFormatReal( dYRange, ref sbValue2, 5, 16 , 7);

							sbSheetInfo = String.Format(_("{0}Long/Lat ranges will be {1}x{2} {3} if left unspecified.\r\n"),
								sbSheetInfo, sbValue, sbValue2, strCoordinateType);
						}
					}

					// With both ranges set, the scale that fits sheet (0,0) on the Data view's
					// paper is worked out. It becomes the hint when no scale is given.
					if (m_editRealLonRange.dGetValue() > 0 && m_editRealLatRange.dGetValue() > 0)
					{
						BoundingBox area = AreaFromIndexes(new Point(0,0));
						dTemplateScale = dCalculateTemplateScaleFromLLExtents(area.m_dMinX, area.m_dMinY, area.m_dMaxX, area.m_dMaxY);

						if (dScale < 1)
						{
							sbSheetInfo = String.Format(_("{0}Scale will be {1} if left unspecified.\r\n"),
								sbSheetInfo, System.Convert.ToString(dTemplateScale));
						}
					}
					
					if (dScale >= 1 && m_editRealLonRange.dGetValue() > 0 && m_editRealLatRange.dGetValue() > 0)
					{
						// Bulletproof check for out of bounds sheet size/scale
						double dSheetSizeW = dTemplateScale * m_dXMM / (1000.0 * m_dUnitConv);
						double dSheetSizeH = dTemplateScale * m_dYMM / (1000.0 * m_dUnitConv);
						double dDblWidthViewArea = m_dXMM * 0.1;
						double dDblHeightViewArea = m_dYMM * 0.1;

						if ((((dSheetSizeW * 1000.0 * m_dUnitConv) / dScale) > (m_dXMM + dDblWidthViewArea)) ||
							(((dSheetSizeH * 1000.0 * m_dUnitConv) / dScale) > (m_dYMM + dDblHeightViewArea)))
						{
							//Base map sheet not big enough to span the ranges at given scale 
							strSheetInfo = _("Decrease ranges or increase scale (sheet not big enough)");
							if( m_bUseErrorIndicators )
							{
								ControlErrorProvider.SetError( m_editScale, strSheetInfo);
								ControlErrorProvider.SetError( m_editRealLonRange, strSheetInfo);
								ControlErrorProvider.SetError( m_editRealLatRange, strSheetInfo);
							}

							sbSheetInfo = sbSheetInfo.TrimEnd(new char[0]);
							m_rtbAdditionalInfo.Text = sbSheetInfo;

							return false;
						}
					}

					// A user scale of at least 1 wins. Otherwise the scale derived from the range
					// of sheet (0,0) is used.
					m_dScale = (dScale >= 1) ? dScale : dTemplateScale;
				}

				// Example: 3 columns by 4 rows give layout 3x4 and a quantity of 12.
				strLayout = String.Format(_("{0}x{1}"), m_iSheetsX, m_iSheetsY);
				iQuantity = m_iSheetsX * m_iSheetsY;

				// This caps the output at 2000 sheets. A grid over 45 by 45 is refused even when
				// its count is below 2000.
				if( (m_iSheetsX > 45 && m_iSheetsY > 45) || iQuantity > 2000 )
				{
					// The message names either the scale or the ranges, whichever controls sheet
					// size in the current mode.
					strSheetInfo = m_dataView.coordinates.Hasxycoordinates() ? string.Format( 
						_("Map sheet quantity is over the limit of 2000 ({0}x{1}). Increase the scale."), 
						m_iSheetsX, m_iSheetsY ) : string.Format( 
						_("Map sheet quantity is over the limit of 2000 ({0}x{1}). Increase Ranges."), 
						m_iSheetsX, m_iSheetsY );
					sbSheetInfo = sbSheetInfo.TrimEnd(new char[0]);
					m_rtbAdditionalInfo.Text = sbSheetInfo;
					return false;
				}

				//Success if we get this far:
				strSheetInfo = String.Format(CultureInfo.InvariantCulture, _("Based on current settings {0} map sheets at the scale 1:{1} is available for creation.{2}"+
					"The coverage area results in a {3} layout of sheets.{4}The covered data range per sheet is {5}."),
					iQuantity, m_dScale, Environment.NewLine, strLayout, Environment.NewLine, strSheetExtent);

				// This removes the space that would follow each newline once the format string is
				// expanded.
				strSheetInfo = strSheetInfo.Replace(String.Format("{0} ", Environment.NewLine), Environment.NewLine);

				sbSheetInfo = sbSheetInfo.TrimEnd(new char[0]);
				m_rtbAdditionalInfo.Text = sbSheetInfo;
				return true;
			}
			else
			{
				strSheetInfo = _("Coordinate properties for template's Data view not defined!");
				return false;
			}
		}

		/// <summary>
		/// Refreshes page 1 after any change. It clears error icons, sets required flags, shows the
		/// controls for the current coordinate kind and checks the lat/long inputs. It then runs
		/// bCalculateSufficientInfo and shows its result and counts. Success enables both preview
		/// buttons and Next; failure hides the preview. On page 0 it only restores the list
		/// selection.
		/// </summary>
		private void ValidateSufficientInfoInteractive()
		{
			// Page 0 has no sheet controls. Returning there restores the template list selection
			// instead.
			if( CurrentPage > 0 ) // Only validate things
			{
				string strSheetInfo = "";
				int iQuantity = Int32.MinValue;
				string strLayout = "*";
				string strSheetExtent = "*";

				// Old icons are cleared first, so only problems from this pass remain.
				ControlErrorProvider.SetError( m_editScale, "");
				ControlErrorProvider.SetError( m_editRealXOffset, "");
				ControlErrorProvider.SetError( m_editRealYOffset, "");
				ControlErrorProvider.SetError( m_editRealLonRange, "");
				ControlErrorProvider.SetError( m_editRealLatRange, "");
				ControlErrorProvider.SetError( m_lblQuant, "");
				// The scale is required by default, and the ranges only while they are enabled. In
				// calculator mode, a valid scale or range pair makes the other optional.
				m_editScale.Required = true;
				if (m_editRealLonRange.Enabled)
					m_editRealLonRange.Required = true;
				if (m_editRealLatRange.Enabled)
					m_editRealLatRange.Required = true;
				m_rtbAdditionalInfo.Text = "";

	
				if( m_dataView.Hascoordinates() )
				{
					if (m_dataView.coordinates.Haslatloncoordinates())
					{
						m_editRealLonRange.Enabled = true;
						m_editRealLatRange.Enabled = true;
						m_editRealLonRange.Visible = true;
						m_editRealLatRange.Visible = true;
						m_lblXOffset.Text = _("Long offset:");
						m_lblYOffset.Text = _("Lat offset:");
						m_lblLatRange.Enabled = true;
						m_lblLonRange.Enabled = true;
						m_lblLatRange.Visible = true;
						m_lblLonRange.Visible = true;
						m_butViewProps.Location = new System.Drawing.Point( m_butViewProps.Location.X, iLLEditViewCoordsButtonYLoc );
						groupBox5.Size = new System.Drawing.Size (groupBox5.Size.Width, iLLGroupBoxYSize);

						bool applyRequired = true;

						// Lat/long mode needs a scale, or both ranges, before it can compute
						// anything.
						if (m_editScale.dGetValue() <= 0 && m_editRealLonRange.dGetValue() <= 0 && m_editRealLatRange.dGetValue() <= 0)
						{
                            strSheetInfo = _("At least a scale or range pair must be specified.");
							if( m_bUseErrorIndicators )
							{
								ControlErrorProvider.SetError( m_editScale, strSheetInfo);
								ControlErrorProvider.SetError( m_editRealLonRange, strSheetInfo);
								ControlErrorProvider.SetError( m_editRealLatRange, strSheetInfo);
							}
							applyRequired = false;
						}

						// Example: a lon range of 2 with an empty lat range sets this error.
						if ((m_editRealLonRange.dGetValue() <= 0 && m_editRealLatRange.dGetValue() > 0) ||
							(m_editRealLatRange.dGetValue() <= 0 && m_editRealLonRange.dGetValue() > 0))
						{
							strSheetInfo = _("If one range is specified, so must the other");
							if( m_bUseErrorIndicators )
							{
								ControlErrorProvider.SetError( m_editRealLonRange, strSheetInfo);
								ControlErrorProvider.SetError( m_editRealLatRange, strSheetInfo);
							}
							applyRequired = false;
						}

						if (m_editScale.dGetValue() > 0 && m_editScale.dGetValue() < 1)
						{
							strSheetInfo = _("Invalid sheet scale");
							if( m_bUseErrorIndicators )
								ControlErrorProvider.SetError( m_editScale, strSheetInfo);
							applyRequired = false;
						}

						// On an input error the source size is still shown, but the counts become
						// * and the layout is not calculated.
						if (!applyRequired)
						{
							string strCoordinateType = _("degrees");
							string strSheetInfo2 = "";
							string strSheetInfo3 = "";
							m_editRealXOffset.Units = strCoordinateType;
							m_editRealYOffset.Units = strCoordinateType;
							CSTR.IFormatReal( m_dMaxLon - m_dMinLon, ref strSheetInfo2, 5, 16 , 7);
							CSTR.IFormatReal( m_dMaxLat - m_dMinLat, ref strSheetInfo3, 5, 16 , 7);

							m_lblSourceInfo.Text = String.Format(_("{0}x{1} {2}"), strSheetInfo2.Trim(),  strSheetInfo3.Trim(), strCoordinateType);

							m_dlgPreview.Visible = false;
							richTextBoxSheetInfo.Text = strSheetInfo;
							m_lblQuant.Text = "*";
							m_lblLayout.Text = "*";
							m_lblSheetExtent.Text = "*";
							return;
						}

						//if either one of the fourth of the required then turn off all required
						if (m_bUseScaleAndRangesCalculator)
						{
							if (m_editScale.dGetValue() > 0)
							{
								m_editRealLonRange.Required = false;
								m_editRealLatRange.Required = false;
							}

							if (m_editRealLonRange.dGetValue() > 0 && m_editRealLatRange.dGetValue() > 0)
							{
								m_editScale.Required = false;
							}
						}
					}
					else if( m_dataView.coordinates.Hasxycoordinates() )
					{
						m_lblXOffset.Text = _("X offset:");
						m_lblYOffset.Text = _("Y offset:");
						m_editRealLonRange.Enabled = false;
						m_editRealLatRange.Enabled = false;
						m_editRealLonRange.Visible = false;
						m_editRealLatRange.Visible = false;
						m_lblLatRange.Enabled = false;
						m_lblLonRange.Enabled = false;
						m_lblLatRange.Visible = false;
						m_lblLonRange.Visible = false;
						m_butViewProps.Location = new System.Drawing.Point( m_butViewProps.Location.X, iXYEditViewCoordsButtonYLoc);
						groupBox5.Size = new System.Drawing.Size (groupBox5.Size.Width, iXYGroupBoxYSize);
					}
				}

				if( bCalculateSufficientInfo( ref strSheetInfo, ref iQuantity, ref strLayout, ref strSheetExtent ) )
				{
					ControlErrorProvider.SetError( m_editScale, "");
					m_butPreview.Enabled = true;
					m_butPreview2.Enabled = true;
					AllowNext = true;
				}
				else
				{
					// Offset errors were already placed on their own control. Quantity errors go
					// to the quantity label and all others to the scale.
					if( !strSheetInfo.Contains( _("Offset") ) && m_bUseErrorIndicators )
					{
						if( strSheetInfo.Contains(_("quantity")) )
							ControlErrorProvider.SetError( m_lblQuant, strSheetInfo);
						else
							ControlErrorProvider.SetError( m_editScale, strSheetInfo);
					}

					//Map sheet generation impossible
					m_dlgPreview.Visible = false;
					if (!m_bUseScaleAndRangesCalculator)
					{
						// for the legacy scenario, we don't display other calculations
						iQuantity = 0;
						strLayout = "*";
						strSheetExtent = "*";
					}
				}

				richTextBoxSheetInfo.Text = strSheetInfo;
				if (m_bUseScaleAndRangesCalculator)
				{
					if(iQuantity == Int32.MinValue || iQuantity <= 0)
						m_lblQuant.Text = "*";
					else
						m_lblQuant.Text = iQuantity.ToString();
					m_lblLayout.Text = strLayout;
					m_lblSheetExtent.Text = strSheetExtent;
				}
				else
				{
					// In this mode counts are shown for XY, and for lat/long only when the scale
					// and both ranges are given.
					if (m_editScale.dGetValue() >= 1 && m_editRealLonRange.dGetValue() > 0 && m_editRealLatRange.dGetValue() > 0
						|| m_dataView.coordinates.Hasxycoordinates())
					{
						if(iQuantity == Int32.MinValue || iQuantity <= 0)
							m_lblQuant.Text = "*";
						else
							m_lblQuant.Text = iQuantity.ToString();
						m_lblLayout.Text = strLayout;
						m_lblSheetExtent.Text = strSheetExtent;
					}
					else
					{
						m_lblQuant.Text = "*";
						m_lblLayout.Text = "*";
						m_lblSheetExtent.Text = "*";
					}
				}
			}
			else
			{
				// Restore the list selection
				m_listBox.SelectedIndex = m_iSelectedIndex;
				AllowNext = true;
			}
		}
		
		/// <summary>
		/// Calculates what the template scale should be, from a LL box.
		/// </summary>
		/// <returns>The template scale</returns>
		private double dCalculateTemplateScaleFromLLExtents(double dXMinLL, double dYMinLL, double dXMaxLL, double dYMaxLL)
		{
			// Finds the scale at which a lon/lat box fits the Data view's paper. The box is
			// projected through the template's stored projection, turned upright when rotate is
			// set, and its projected width and height are compared with the paper size in mm. The
			// larger of the two scales is taken and then rounded to two significant figures.
			double dXMin = 0;
			double dYMin = 0;
			double dXMax = 0;
			double dYMax = 0;
			// Unit factor of the template projection. It scales the projected size in the scale
			// formula below.
			double dUnitConversion = 1.0;

			maptemplate.projectionType p = m_dataView.coordinates.latloncoordinates.projection;
            using (CIPJ ipj = CIPJ.Create())
            {
                ipj.SetGXF(p.name.ToString(), p.datum.ToString(), p.method.ToString(), p.units.ToString(), p.localdatum.ToString());
                
                string sTemp = "";
                ipj.IGetUnits(ref dUnitConversion, ref sTemp);


                using (CPJ pjOut = CPJ.CreateIPJ(null, ipj))
                {
                    // Check to see if selected area crosses Lon0.
                    // If it does, we don't want to get stupid extents
                    // when we project the box
                    double dXCenter = 0.5 * (dXMinLL + dXMaxLL);
                    double dYMinCenter = dYMinLL;
                    // This is the longitude midpoint used as the X of the top-centre point, not a
                    // latitude. Together with the bottom-centre point it gives the vertical axis,
                    // used to measure rotation after projection.
                    double dYMaxCenter = 0.5 * (dXMinLL + dXMaxLL);
                    double dYMaxTop = dYMaxLL;

                    pjOut.ConvertXY(ref dXCenter, ref dYMinCenter);
                    pjOut.ConvertXY(ref dYMaxCenter, ref dYMaxTop);

                    using (CPLY poly = CPLY.Create())
                    {
                        pjOut.ClipPLY(dXMinLL, dYMinLL, dXMaxLL, dYMaxLL, 0.5, poly);

                        // Find out if we have to rotate this poly due to
                        // templates such as Google Earth
                        if (m_dataView.coordinates.latloncoordinates.rotate.BoolValue())
                        {
                            // 57.29577951 converts radians to degrees. The angle is the tilt of
                            // the projected central meridian away from vertical. The polygon is
                            // turned back by that angle before its extent is taken.
                            double dAngle = 90 - CMATH.rArcTan2(dYMaxTop - dYMinCenter, dYMaxCenter - dXCenter) * 57.29577951;
                            // The rotation turns about the midpoint between the two projected
                            // centre-line points.
                            double dX = 0.5 * (dXCenter + dYMaxCenter);
                            double dY = 0.5 * (dYMinCenter + dYMaxTop);

                            poly.Rotate(dX, dY, dAngle);
                        }

                        poly.Extent(ref dXMin, ref dYMin, ref dXMax, ref dYMax);
                    }
                }
            }

			// Example of the formula below: 25000 units wide with factor 1 on 500 mm of paper
			// gives 1000*25000/500 = 50000. The larger of the width and height ratios wins.
			double dWidthWorld = dXMax - dXMin;
			double dHeightWorld = dYMax - dYMin;

			// Now calculate the "best fit" scale from template data
			double dTemplateScale = System.Math.Ceiling(System.Math.Max(1000.0*dWidthWorld*dUnitConversion/m_dXMM,1000.0*dHeightWorld*dUnitConversion/m_dYMM));

			// Calculate scale rounded to the nearest power of 10. Must reset the scale
			// to this value so that the model line overlay works after map is produced
			double dLogScale = CMATH.rLog10(dTemplateScale);
			// This rounds to two significant figures. Example: 48731 gives log 4.69, order 4, base
			// 10000, multiplier 5, so the result is 50000. Example 12345 gives order 3 and base
			// 1000, so the result is 12000.
			int iScaleOrder = CMATH.iRound(dLogScale) - 1;
			dLogScale = iScaleOrder;
			double dScaleBase = CMATH.rPow( 10, dLogScale );
			int iScaleRounded = CMATH.iRound((dTemplateScale / dScaleBase));
			dTemplateScale = dScaleBase * iScaleRounded;

			return dTemplateScale;
		}
		/// <summary>
		/// Calculates what the LL extents should be, from template scale.
		/// </summary>
		private void CalculateLLExtentsFromTemplateScale(double dScale,
														 ref double dXMinLL, ref double dYMinLL, ref double dXMaxLL, ref double dYMaxLL)
		{
			// Does the reverse of dCalculateTemplateScaleFromLLExtents. The sheet's ground size at
			// dScale is added to the data's lower-left corner in the template projection, and that
			// rectangle is converted back to a lon/lat box. Example: 500 by 400 mm at 1:50000 with
			// factor 1 gives 25000 by 20000 units. The box is anchored at the data minimum, so its
			// lon/lat size can depend on where the data lies.
			double dWidthWorld = dScale * m_dXMM / (1000.0 * m_dUnitConv);
			double dHeightWorld = dScale * m_dYMM / (1000.0 * m_dUnitConv);

			double dXMin = m_dMinLon;
			double dYMin = m_dMinLat;

			maptemplate.projectionType p = m_dataView.coordinates.latloncoordinates.projection;
            using (CIPJ ipj = CIPJ.Create())
            {
                ipj.SetGXF(p.name.ToString(), p.datum.ToString(), p.method.ToString(), p.units.ToString(), p.localdatum.ToString());

                using (CPJ pjGeographic = CPJ.CreateIPJ(null, ipj))
                {
                    // The data minimum corner is projected into the template's projection. The
                    // sheet size in ground units is then added there, before projecting back.
                    pjGeographic.ConvertXY(ref dXMin, ref dYMin);
                }

                // Get initial extents from the template project properties, and source area
                dXMinLL = dXMin;
                dYMinLL = dYMin;
                dXMaxLL = dXMin + dWidthWorld;
                dYMaxLL = dYMin + dHeightWorld;

                using (CPJ pjOut = CPJ.CreateIPJ(ipj, null))
                {
                    // The projected rectangle is converted back to geographic. The caller takes
                    // the lat/long ranges from the differences between its sides.
                    pjOut.ProjectBoundingRectangle(ref dXMinLL, ref dYMinLL, ref dXMaxLL, ref dYMaxLL);
                }
            }
		}

		/// <summary>
		/// Gives a view's area twice, as projected X/Y and as lon/lat. The area is the view's clip
		/// polygon when it has one, otherwise its data extent. For a projected source, the lon/lat
		/// box is first the projected bounding rectangle. With a clip polygon it is then replaced
		/// by the extent of the polygon's vertices, each converted to lon/lat.
		/// </summary>
		public void GetExtents(CMVIEW oMVIEW, CIPJ oIPJ, ref double dMinX, ref double dMinY, ref double dMaxX, ref double dMaxY,
							   ref double dMinLon, ref double dMinLat, ref double dMaxLon, ref double dMaxLat)
		{
            using (CPLY clipPLY = CPLY.Create())
            {
                oMVIEW.GetClipPLY(clipPLY);
                // The clip polygon is used when there is one. Otherwise the view's own data extent
                // is used.
                if (0 < clipPLY.iNumPoly())
                {
                    clipPLY.Extent(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY);
                }
                else
                {
                    oMVIEW.Extent(2, 0, ref dMinX, ref dMinY, ref dMaxX, ref dMaxY);
                }

                if (oIPJ.iSourceType() != 2)
                {
                    // Get the projection and unit conversion factor.
                    using (CPJ pjEmpty = CPJ.CreateIPJ(oIPJ, null))
                    {
                        dMinLon = dMinX;
                        dMaxLon = dMaxX;
                        dMinLat = dMinY;
                        dMaxLat = dMaxY;

                        // We must convert X,Y to Lon,Lat
                        pjEmpty.ProjectBoundingRectangle(ref dMinLon, ref dMinLat, ref dMaxLon, ref dMaxLat);
                        
                        // Get more exact lat long extents
                        if (0 < clipPLY.iNumPoly())
                        {
                            // vvX and vvY collect every vertex from every polygon.
                            CVV vvX = CVV.Create(1, 0);
                            CVV vvY = CVV.Create(1, 0);

                            for (int i = 0; i < clipPLY.iNumPoly(); i++)
                            {
                                CVV vvIslandX = CVV.Create(1, 0);
                                CVV vvIslandY = CVV.Create(1, 0);

                                clipPLY.GetPolygon(vvIslandX, vvIslandY, i);

                                // All polygon vertices are merged into one list, so a single
                                // extent covers every island.
                                vvX.Append(vvIslandX);
                                vvY.Append(vvIslandY);

                                vvIslandX.Dispose();
                                vvIslandY.Dispose();
                            }

                            // We must convert X,Y to Lon,Lat
                            pjEmpty.ConvertVV(vvX, vvY);
                            // clipPLY is local, so replacing its contents with the converted
                            // vertices leaves the view unchanged.
                            clipPLY.Clear();
                            clipPLY.AddPolygon(vvX, vvY);
                            clipPLY.Extent(ref dMinLon, ref dMinLat, ref dMaxLon, ref dMaxLat);

                            vvX.Dispose();
                            vvY.Dispose();
                        }
                    }
                }
                else
                {
                    // A geographic source needs no conversion, so X/Y and Lon/Lat are the same
                    // values.
                    dMinLon = dMinX;
                    dMaxLon = dMaxX;
                    dMinLat = dMinY;
                    dMaxLat = dMaxY;
                }
            }
		}

		/// <summary>
		/// Recomputes the layout with icons on. If no error remains, it builds every sheet box in
		/// row-major order and opens or refreshes the preview with them and the extents. The error
		/// handling matches page 1 of bValidateDialog.
		/// </summary>
		private void m_butPreview_Click(object sender, System.EventArgs e)
		{
			m_bUseErrorIndicators = true;
			ValidateSufficientInfoInteractive(); // Let the validation create help messages
			m_bUseErrorIndicators = false;

			// Verify that no error is there
			if (m_bUseScaleAndRangesCalculator)
			{
				// Check for error conditions in the sheet setup area
				if( !ControlErrorProvider.GetError(m_editScale).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealXOffset).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealYOffset).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealLonRange).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealLatRange).Equals("") || 
					!ControlErrorProvider.GetError(m_lblQuant).Equals("") )
					return;
			}
			else
			{
				bool bErrors = false;
				string error0 = "";
				string error1 = "";
				string error2 = "";
				string error3 = "";
				string error4 = "";
				string error5 = "";
				if( !ControlErrorProvider.GetError(m_editScale).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealXOffset).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealYOffset).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealLonRange).Equals("") ||
					!ControlErrorProvider.GetError(m_editRealLatRange).Equals("") || 
					!ControlErrorProvider.GetError(m_lblQuant).Equals("") )
				{
					// Save the errors for future use
					bErrors = true;
					error0 = ControlErrorProvider.GetError(m_editScale);
					error1 = ControlErrorProvider.GetError(m_editRealXOffset);
					error2 = ControlErrorProvider.GetError(m_editRealYOffset);
					error3 = ControlErrorProvider.GetError(m_editRealLonRange);
					error4 = ControlErrorProvider.GetError(m_editRealLatRange);
					error5 = ControlErrorProvider.GetError(m_lblQuant);
				}

				// Get the general errors and show them.
				string strPreErrors = string.Empty;
				if (!base.bValidateDialog(1, ref strPreErrors, true))
				{
					// Temporary clear the current error so it won't be re-posted
					ControlErrorProvider.SetError(m_lblQuant,"");
					return;
				}

				if (bErrors)
				{
					// Set the errors to their previous level
					ControlErrorProvider.SetError(m_editScale, error0);
					ControlErrorProvider.SetError(m_editRealXOffset, error1);
					ControlErrorProvider.SetError(m_editRealYOffset, error2);
					ControlErrorProvider.SetError(m_editRealLonRange, error3);
					ControlErrorProvider.SetError(m_editRealLatRange, error4);
					ControlErrorProvider.SetError(m_lblQuant, error5);
					return;
				}
			}


			// Boxes are listed row by row from the top row, in the same order as Execute's loops.
			List<BoundingBox> sheets = new List<BoundingBox>();

			for( int y = 0; y < m_iSheetsY; ++y )
			{
				for( int x = 0; x < m_iSheetsX; ++x )
				{
					sheets.Add( AreaFromIndexes( new Point( x, y ) ) );
				}
			}

			// The preview uses the temp template, so its scale is set again before handing over
			// the sheet boxes.
			m_oMAPTemplate.Refresh();
			m_dataView.coordinates.Addscale( new Altova.Types.SchemaDouble( m_dScale ));

			m_dlgPreview.PreviewSheets( this, m_strTempTemplate, m_mapTemplate, m_dataView, m_oMAP, m_oDataIPJ, sheets,
										m_dMargin, m_iSheetsX, m_iSheetsY,
										m_dMinLon, m_dMinLat, m_dMaxLon, m_dMaxLat,
										m_dMinX, m_dMinY, m_dMaxX, m_dMaxY );
		}

		/// <summary>
		/// Opens the Data view properties editor.
		/// </summary>
		private void m_butViewProps_Click(object sender, System.EventArgs e)
		{
			EditViewProperties();
		}

		/// <summary>
		/// Shared by the scale, range and offset edits, so every keystroke recalculates the layout.
		/// </summary>
		private void m_editValues_TextChanged(object sender, System.EventArgs e)
		{
			ValidateSufficientInfoInteractive();
		}

		/// <summary>
		/// Double-clicking a template acts like Next. Page 0 is validated first, which loads the
		/// template, and only then is page 1 shown.
		/// </summary>
		private void m_listBox_DoubleClick(object sender, System.EventArgs e)
		{
			//Simulate next button
			if (!base.bValidateDialog(0))
				return;
			else
				base.SetPage( 1 );
		}

		/// <summary>
		/// Draws the native template preview into the picture box, or placeholder text when none is
		/// loaded, then a one-pixel border inside the client area.
		/// </summary>
		private void m_picturePreview_Paint( object sender, PaintEventArgs e )
		{
			Graphics gr = e.Graphics;

			if( m_oMAPTemplate != null )
			{
				IntPtr hdc = gr.GetHdc();

				try
				{
					Rectangle rect = m_picturePreview.ClientRectangle;

 					// Top and bottom are passed in swapped order so the preview renders the right
 					// way up.
 					m_oMAPTemplate.RenderPreview( hdc, rect.Left, rect.Bottom, rect.Right, rect.Top );
				}
				finally
				{
					gr.ReleaseHdc( hdc );
				}
			}
			else
				gr.DrawString( _("No Preview Available"), Font, Brushes.Black, (RectangleF)m_picturePreview.ClientRectangle );

			gr.DrawRectangle( Pens.Black,
							  m_picturePreview.ClientRectangle.Left,
							  m_picturePreview.ClientRectangle.Top,
							  m_picturePreview.ClientRectangle.Width - 1,
							  m_picturePreview.ClientRectangle.Height - 1);
		}

		/// <summary>
		/// Shows the chosen template's name and description. When its path changed, it replaces the
		/// native preview template and repaints. The tree used for sheets is loaded later, in page
		/// 0 validation.
		/// </summary>
		private void m_listBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// This handler does nothing while the list is being bound or has no selection.
			if( !m_bSuppressListboxUpdate && m_listBox.SelectedIndex != -1 )
			{
				m_iSelectedIndex = m_listBox.SelectedIndex;
				Ixritra.GX.UtilityForms.ListItem oItem = (Ixritra.GX.UtilityForms.ListItem) m_listBox.SelectedValue;
				m_strTemplateName = oItem.DisplayName;
				m_lblDescriptionTitle.Text = m_strTemplateName;
				m_lblDescriptionText.Text = oItem.Description;

				string base_path = "";
				// The template is looked for first in one configured directory and then in a
				// fallback one.
				CSYS.IGetDirectory( 206, ref base_path );
				string strPreviewTemplate = Path.Combine( base_path,string.Format( "{0}.ixritra_maptemplate", m_strTemplateName ) );
				if( !File.Exists( strPreviewTemplate ) )
				{
					CSYS.IGetDirectory( 115, ref base_path );
					strPreviewTemplate = Path.Combine( base_path,string.Format( "{0}.ixritra_maptemplate", m_strTemplateName ) );
				}

				// Choosing the same template again keeps the preview already loaded.
				if( m_strPreviewTemplate != strPreviewTemplate )
				{
					// Create it as a prewiew
					Cursor oCursor = Cursor;
					Cursor = Cursors.WaitCursor;

					m_strPreviewTemplate = strPreviewTemplate;
					if( m_oMAPTemplate != null )
					{
						m_oMAPTemplate.Dispose();
					}
					m_oMAPTemplate = null;

					m_oMAPTemplate = CMAPTEMPLATE.Create( m_strPreviewTemplate, "", 1 );
					Cursor = oCursor;

					m_picturePreview.Invalidate();
					ControlErrorProvider.SetError( m_lblPicturePreviewError, "" );
				}
			}
		}

		/// <summary>
		/// Copies typed sheet names into the preview selection and sets the all-sheets radio from
		/// whether the text is empty.
		/// </summary>
		private void m_editRange_TextChanged(object sender, System.EventArgs e)
		{
			if( !m_bEditUpdating )
			{
				// The guard stops the recursion of range text, preview selection and radio
				// changes.
				m_bEditUpdating = true;
				m_dlgPreview.Selection = m_editRange.strGetValue();
				m_radioAllSheets.Checked = ( m_editRange.strGetValue().Length == 0 );
				m_editRange.Enabled = !m_radioAllSheets.Checked;
				m_bEditUpdating = false;
			}
		}

		/// <summary>
		/// Keeps the two sheet radios opposite. The other radio's handler then runs, but it sets a
		/// value that is already in place.
		/// </summary>
		private void m_radioAllSheets_CheckedChanged(object sender, System.EventArgs e)
		{
			m_radioSpecificSheets.Checked = !m_radioAllSheets.Checked;
			SheetsFromRadio();
		}

		/// <summary>
		/// Mirror of the all-sheets handler.
		/// </summary>
		private void m_radioSpecificSheets_CheckedChanged(object sender, System.EventArgs e)
		{
			m_radioAllSheets.Checked = !m_radioSpecificSheets.Checked;
			SheetsFromRadio();

		}

		/// <summary>
		/// Enables the range edit for specific sheets and gives it focus. Choosing all sheets
		/// clears the range text.
		/// </summary>
		private void SheetsFromRadio()
		{
			m_editRange.Enabled = !m_radioAllSheets.Checked;
			if( m_editRange.Enabled )
			{
				m_editRange.Focus();
			}
			else
			{
				m_editRange.SetValue( "" );
				m_radioAllSheets.Focus();
			}
		}

		/// <summary>
		/// Copies the preview dialog's selection into the range edit.
		/// </summary>
		protected virtual void m_dlgPreview_SelectionChanged( object sender, EventArgs e )
		{
			m_editRange.SetValue( m_dlgPreview.Selection );
		}

		/// <summary>
		/// Labels both preview buttons Refresh Preview while the preview dialog is visible, and
		/// Preview otherwise.
		/// </summary>
		protected virtual void m_dlgPreview_VisibleChanged( object sender, EventArgs e )
		{

			if( m_dlgPreview.Visible )
			{
				m_butPreview.Text = _("Refresh Preview");
				m_butPreview2.Text = _("Refresh Preview");
			}
			else
			{
				m_butPreview.Text = _("Preview");
				m_butPreview2.Text = _("Preview");
			}
		}

		/// <summary>
		/// Makes the template's Data coordinates match the radio. The unwanted kind is removed and
		/// kept in a field, and the wanted kind is restored from its field or created new.
		/// SetupCoordinates then writes the projection and zero bounds, and the layout is
		/// recalculated.
		/// </summary>
		private void CoordinatesFromRadioInteractive()
		{
			// This guard stops recursion when the radio buttons or CalcScaleWidths set each other.
			if( m_bRadioChangesInteractive )
			{
				m_bRadioChangesInteractive = false;
				if( m_radioXY.Checked && !m_dataView.coordinates.Hasxycoordinates() )
				{
					if( m_dataView.coordinates.Haslatloncoordinates() )
					{
						// The coordinates being removed are kept, so switching back restores the
						// user's settings.
						m_latlonCoordinates = m_dataView.coordinates.latloncoordinates;
						m_dataView.coordinates.Removelatloncoordinates();
					}

					if( m_xyCoordinates != null )
					{
						m_dataView.coordinates.Addxycoordinates( m_xyCoordinates );
					}
					else
					{
						m_dataView.coordinates.Addxycoordinates( m_dataView.coordinates.Newxycoordinates() );
					}
				}
				else if( !m_radioXY.Checked && !m_dataView.coordinates.Haslatloncoordinates() )
				{
					if( m_dataView.coordinates.Hasxycoordinates() )
					{
						m_xyCoordinates = m_dataView.coordinates.xycoordinates;
						m_dataView.coordinates.Removexycoordinates();
					}

					if( m_latlonCoordinates != null )
					{
						m_dataView.coordinates.Addlatloncoordinates( m_latlonCoordinates );
					}
					else
					{
						m_dataView.coordinates.Addlatloncoordinates( m_dataView.coordinates.Newlatloncoordinates() );
					}
				}

				SetupCoordinates();
				ValidateSufficientInfoInteractive();
				m_bRadioChangesInteractive = true;
			}
		}

		/// <summary>
		/// Sets the XY subtitle, refreshes the state, keeps the lat/long radio opposite and brings
		/// the template coordinates in line.
		/// </summary>
		private void m_radioXY_CheckedChanged(object sender, System.EventArgs e)
		{
			if( m_radioXY.Checked )
			{
				m_wizardPage2.SubTitle = _("Set the scale to adjust the number and size of map sheets. Use the preview to examine the prepared map sheets.");
				UpdateState();
			}

			m_radioLatLon.Checked = !m_radioXY.Checked;
			CoordinatesFromRadioInteractive();
		}

		/// <summary>
		/// Lat/long counterpart of the XY handler.
		/// </summary>
		private void m_radioLatLon_CheckedChanged(object sender, System.EventArgs e)
		{
			if( m_radioLatLon.Checked )
			{
				m_wizardPage2.SubTitle = _("Set the scale and ranges (long, lat) to adjust the number and size of map sheets. Use the preview to examine the prepared map sheets.");
				UpdateState();
			}

			m_radioXY.Checked = !m_radioLatLon.Checked;
			CoordinatesFromRadioInteractive();
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeMapSheets));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.m_checkBoxLoadMaps = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_editRealLonRange = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealLatRange = new Ixritra.GX.Controls.EditRealControl();
            this.m_editScale = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealXOffset = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRealYOffset = new Ixritra.GX.Controls.EditRealControl();
            this.m_editRange = new Ixritra.GX.Controls.EditStringControl();
            this.m_folderOutput = new Ixritra.GX.Controls.FolderEditControl();
            this.m_wizardPage1 = new Ixritra.GX.Controls.WizardPage();
            this.m_lblPicturePreviewError = new System.Windows.Forms.Label();
            this.m_splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_splitContainerInside = new System.Windows.Forms.SplitContainer();
            this.m_listBox = new System.Windows.Forms.ListBox();
            this.m_picturePreview = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_lblDescriptionText = new System.Windows.Forms.Label();
            this.m_lblDescriptionTitle = new System.Windows.Forms.Label();
            this.m_wizardPage2 = new Ixritra.GX.Controls.WizardPage();
            this.sourceInfoLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_lblSourceInfo = new Ixritra.GX.Controls.LabelControl();
            this.lbCoordinates = new System.Windows.Forms.Label();
            this.m_rtbAdditionalInfo = new System.Windows.Forms.RichTextBox();
            this.m_radioLatLon = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_lblLatRange = new Ixritra.GX.Controls.LabelControl();
            this.m_lblScale = new Ixritra.GX.Controls.LabelControl();
            this.m_lblLonRange = new Ixritra.GX.Controls.LabelControl();
            this.m_butViewProps = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblXOffset = new Ixritra.GX.Controls.LabelControl();
            this.m_lblYOffset = new Ixritra.GX.Controls.LabelControl();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.m_tableViews = new XPTable.Models.Table();
            this.m_viewsColumnModel = new XPTable.Models.ColumnModel();
            this.m_colTemplateViews = new XPTable.Models.TextColumn();
            this.m_colMapViews = new XPTable.Models.ComboBoxColumn();
            this.m_colDrawDataIndex = new XPTable.Models.CheckBoxColumn();
            this.m_colDrawDataIndexColor = new XPTable.Models.ColorColumn();
            this.m_colDrawDataIndexFill = new XPTable.Models.CheckBoxColumn();
            this.m_colDrawDataIndexThick = new XPTable.Models.NumberColumn();
            this.m_viewsTableModel = new XPTable.Models.TableModel();
            this.m_butPreview2 = new Ixritra.GX.Controls.ButtonControl();
            this.m_radioXY = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblSheetExtent = new System.Windows.Forms.Label();
            this.m_lblLayout = new System.Windows.Forms.Label();
            this.m_lblQuant = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_wizardPage3 = new Ixritra.GX.Controls.WizardPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labelInstructions2 = new System.Windows.Forms.Label();
            this.m_radioSpecificSheets = new System.Windows.Forms.RadioButton();
            this.m_radioAllSheets = new System.Windows.Forms.RadioButton();
            this.label1 = new Ixritra.GX.Controls.LabelControl();
            this.m_editPrefix = new Ixritra.GX.Controls.EditStringControl();
            this.m_lblPrefix = new Ixritra.GX.Controls.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBoxSheetInfo = new System.Windows.Forms.RichTextBox();
            this.m_butPreview = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerMain)).BeginInit();
            this.m_splitContainerMain.Panel1.SuspendLayout();
            this.m_splitContainerMain.Panel2.SuspendLayout();
            this.m_splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerInside)).BeginInit();
            this.m_splitContainerInside.Panel1.SuspendLayout();
            this.m_splitContainerInside.Panel2.SuspendLayout();
            this.m_splitContainerInside.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picturePreview)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.m_wizardPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tableViews)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.m_wizardPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxLoadMaps
            // 
            this.m_checkBoxLoadMaps.ErrorProviderBuddy = null;
            this.m_checkBoxLoadMaps.MaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxLoadMaps.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.m_checkBoxLoadMaps, "m_checkBoxLoadMaps");
            this.m_checkBoxLoadMaps.Name = "m_checkBoxLoadMaps";
            this.m_checkBoxLoadMaps.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_checkBoxLoadMaps.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // m_editRealLonRange
            // 
            resources.ApplyResources(this.m_editRealLonRange, "m_editRealLonRange");
            this.m_editRealLonRange.DefaultValue = -1E+32D;
            this.m_editRealLonRange.ErrorProviderBuddy = null;
            this.m_editRealLonRange.MaximumLength = 32767;
            this.m_editRealLonRange.MaximumValue = -1E+32D;
            this.m_editRealLonRange.MinimumValue = 0D;
            this.m_editRealLonRange.MinimumValueInclusive = false;
            this.m_editRealLonRange.Name = "m_editRealLonRange";
            this.m_editRealLonRange.TextChanged += new System.EventHandler(this.m_editValues_TextChanged);
            // 
            // m_editRealLatRange
            // 
            resources.ApplyResources(this.m_editRealLatRange, "m_editRealLatRange");
            this.m_editRealLatRange.DefaultValue = -1E+32D;
            this.m_editRealLatRange.ErrorProviderBuddy = null;
            this.m_editRealLatRange.MaximumLength = 32767;
            this.m_editRealLatRange.MaximumValue = -1E+32D;
            this.m_editRealLatRange.MinimumValue = 0D;
            this.m_editRealLatRange.MinimumValueInclusive = false;
            this.m_editRealLatRange.Name = "m_editRealLatRange";
            this.m_editRealLatRange.TextChanged += new System.EventHandler(this.m_editValues_TextChanged);
            // 
            // m_editScale
            // 
            resources.ApplyResources(this.m_editScale, "m_editScale");
            this.m_editScale.DefaultValue = -1E+32D;
            this.m_editScale.ErrorProviderBuddy = null;
            this.m_editScale.MaximumLength = 32767;
            this.m_editScale.MaximumValue = -1E+32D;
            this.m_editScale.MinimumValue = 1D;
            this.m_editScale.Name = "m_editScale";
            this.m_editScale.TextChanged += new System.EventHandler(this.m_editValues_TextChanged);
            // 
            // m_editRealXOffset
            // 
            resources.ApplyResources(this.m_editRealXOffset, "m_editRealXOffset");
            this.m_editRealXOffset.DefaultValue = -1E+32D;
            this.m_editRealXOffset.ErrorProviderBuddy = null;
            this.m_editRealXOffset.MaximumLength = 32767;
            this.m_editRealXOffset.MaximumValue = -1E+32D;
            this.m_editRealXOffset.MinimumValue = -1E+32D;
            this.m_editRealXOffset.Name = "m_editRealXOffset";
            this.m_editRealXOffset.Required = false;
            this.m_editRealXOffset.TextChanged += new System.EventHandler(this.m_editValues_TextChanged);
            // 
            // m_editRealYOffset
            // 
            resources.ApplyResources(this.m_editRealYOffset, "m_editRealYOffset");
            this.m_editRealYOffset.DefaultValue = -1E+32D;
            this.m_editRealYOffset.ErrorProviderBuddy = null;
            this.m_editRealYOffset.MaximumLength = 32767;
            this.m_editRealYOffset.MaximumValue = -1E+32D;
            this.m_editRealYOffset.MinimumValue = -1E+32D;
            this.m_editRealYOffset.Name = "m_editRealYOffset";
            this.m_editRealYOffset.Required = false;
            this.m_editRealYOffset.TextChanged += new System.EventHandler(this.m_editValues_TextChanged);
            // 
            // m_editRange
            // 
            resources.ApplyResources(this.m_editRange, "m_editRange");
            this.m_editRange.DefaultValue = "";
            this.m_editRange.ErrorProviderBuddy = null;
            this.m_editRange.Name = "m_editRange";
            this.m_editRange.Required = false;
            this.m_editRange.TextChanged += new System.EventHandler(this.m_editRange_TextChanged);
            // 
            // m_folderOutput
            // 
            this.m_folderOutput.ErrorProviderBuddy = null;
            resources.ApplyResources(this.m_folderOutput, "m_folderOutput");
            this.m_folderOutput.Name = "m_folderOutput";
            this.m_folderOutput.Value = "";
            // 
            // m_wizardPage1
            // 
            this.m_wizardPage1.Controls.Add(this.m_lblPicturePreviewError);
            this.m_wizardPage1.Controls.Add(this.m_splitContainerMain);
            resources.ApplyResources(this.m_wizardPage1, "m_wizardPage1");
            this.m_wizardPage1.Name = "m_wizardPage1";
            // 
            // m_lblPicturePreviewError
            // 
            resources.ApplyResources(this.m_lblPicturePreviewError, "m_lblPicturePreviewError");
            this.m_lblPicturePreviewError.Name = "m_lblPicturePreviewError";
            // 
            // m_splitContainerMain
            // 
            resources.ApplyResources(this.m_splitContainerMain, "m_splitContainerMain");
            this.m_splitContainerMain.Name = "m_splitContainerMain";
            // 
            // m_splitContainerMain.Panel1
            // 
            this.m_splitContainerMain.Panel1.Controls.Add(this.m_splitContainerInside);
            // 
            // m_splitContainerMain.Panel2
            // 
            this.m_splitContainerMain.Panel2.Controls.Add(this.groupBox3);
            // 
            // m_splitContainerInside
            // 
            resources.ApplyResources(this.m_splitContainerInside, "m_splitContainerInside");
            this.m_splitContainerInside.Name = "m_splitContainerInside";
            // 
            // m_splitContainerInside.Panel1
            // 
            this.m_splitContainerInside.Panel1.Controls.Add(this.m_listBox);
            // 
            // m_splitContainerInside.Panel2
            // 
            this.m_splitContainerInside.Panel2.Controls.Add(this.m_picturePreview);
            // 
            // m_listBox
            // 
            resources.ApplyResources(this.m_listBox, "m_listBox");
            this.m_listBox.Name = "m_listBox";
            this.m_listBox.SelectedValueChanged += new System.EventHandler(this.m_listBox_SelectedValueChanged);
            this.m_listBox.DoubleClick += new System.EventHandler(this.m_listBox_DoubleClick);
            // 
            // m_picturePreview
            // 
            resources.ApplyResources(this.m_picturePreview, "m_picturePreview");
            this.m_picturePreview.Name = "m_picturePreview";
            this.m_picturePreview.TabStop = false;
            this.m_picturePreview.Paint += new System.Windows.Forms.PaintEventHandler(this.m_picturePreview_Paint);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_lblDescriptionText);
            this.groupBox3.Controls.Add(this.m_lblDescriptionTitle);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // m_lblDescriptionText
            // 
            resources.ApplyResources(this.m_lblDescriptionText, "m_lblDescriptionText");
            this.m_lblDescriptionText.Name = "m_lblDescriptionText";
            // 
            // m_lblDescriptionTitle
            // 
            resources.ApplyResources(this.m_lblDescriptionTitle, "m_lblDescriptionTitle");
            this.m_lblDescriptionTitle.Name = "m_lblDescriptionTitle";
            // 
            // m_wizardPage2
            // 
            this.m_wizardPage2.Controls.Add(this.sourceInfoLabel);
            this.m_wizardPage2.Controls.Add(this.m_lblSourceInfo);
            this.m_wizardPage2.Controls.Add(this.lbCoordinates);
            this.m_wizardPage2.Controls.Add(this.m_rtbAdditionalInfo);
            this.m_wizardPage2.Controls.Add(this.m_radioLatLon);
            this.m_wizardPage2.Controls.Add(this.groupBox5);
            this.m_wizardPage2.Controls.Add(this.labelInstructions);
            this.m_wizardPage2.Controls.Add(this.m_tableViews);
            this.m_wizardPage2.Controls.Add(this.m_butPreview2);
            this.m_wizardPage2.Controls.Add(this.m_radioXY);
            this.m_wizardPage2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.m_wizardPage2, "m_wizardPage2");
            this.m_wizardPage2.Name = "m_wizardPage2";
            // 
            // sourceInfoLabel
            // 
            resources.ApplyResources(this.sourceInfoLabel, "sourceInfoLabel");
            this.sourceInfoLabel.Name = "sourceInfoLabel";
            // 
            // m_lblSourceInfo
            // 
            resources.ApplyResources(this.m_lblSourceInfo, "m_lblSourceInfo");
            this.m_lblSourceInfo.Name = "m_lblSourceInfo";
            // 
            // lbCoordinates
            // 
            resources.ApplyResources(this.lbCoordinates, "lbCoordinates");
            this.lbCoordinates.Name = "lbCoordinates";
            // 
            // m_rtbAdditionalInfo
            // 
            this.m_rtbAdditionalInfo.BackColor = System.Drawing.SystemColors.Control;
            this.m_rtbAdditionalInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_rtbAdditionalInfo.ForeColor = System.Drawing.Color.Firebrick;
            resources.ApplyResources(this.m_rtbAdditionalInfo, "m_rtbAdditionalInfo");
            this.m_rtbAdditionalInfo.Name = "m_rtbAdditionalInfo";
            this.m_rtbAdditionalInfo.ReadOnly = true;
            // 
            // m_radioLatLon
            // 
            resources.ApplyResources(this.m_radioLatLon, "m_radioLatLon");
            this.m_radioLatLon.Name = "m_radioLatLon";
            this.m_radioLatLon.TabStop = true;
            this.m_radioLatLon.UseVisualStyleBackColor = true;
            this.m_radioLatLon.CheckedChanged += new System.EventHandler(this.m_radioLatLon_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_editRealLatRange);
            this.groupBox5.Controls.Add(this.m_editScale);
            this.groupBox5.Controls.Add(this.m_lblLatRange);
            this.groupBox5.Controls.Add(this.m_lblScale);
            this.groupBox5.Controls.Add(this.m_editRealLonRange);
            this.groupBox5.Controls.Add(this.m_lblLonRange);
            this.groupBox5.Controls.Add(this.m_butViewProps);
            this.groupBox5.Controls.Add(this.m_editRealXOffset);
            this.groupBox5.Controls.Add(this.m_lblXOffset);
            this.groupBox5.Controls.Add(this.m_editRealYOffset);
            this.groupBox5.Controls.Add(this.m_lblYOffset);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // m_lblLatRange
            // 
            this.m_lblLatRange.BuddyControl = this.m_editRealLatRange;
            resources.ApplyResources(this.m_lblLatRange, "m_lblLatRange");
            this.m_lblLatRange.Name = "m_lblLatRange";
            // 
            // m_lblScale
            // 
            this.m_lblScale.BuddyControl = this.m_editScale;
            resources.ApplyResources(this.m_lblScale, "m_lblScale");
            this.m_lblScale.Name = "m_lblScale";
            // 
            // m_lblLonRange
            // 
            this.m_lblLonRange.BuddyControl = this.m_editRealLonRange;
            resources.ApplyResources(this.m_lblLonRange, "m_lblLonRange");
            this.m_lblLonRange.Name = "m_lblLonRange";
            // 
            // m_butViewProps
            // 
            this.m_butViewProps.BackColor = System.Drawing.SystemColors.Control;
            this.m_butViewProps.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butViewProps.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butViewProps.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butViewProps.RealMinimumSize = new System.Drawing.Size(20, 23);
            resources.ApplyResources(this.m_butViewProps, "m_butViewProps");
            this.m_butViewProps.Name = "m_butViewProps";
            this.m_butViewProps.UseVisualStyleBackColor = true;
            this.m_butViewProps.Click += new System.EventHandler(this.m_butViewProps_Click);
            // 
            // m_lblXOffset
            // 
            this.m_lblXOffset.BuddyControl = this.m_editRealXOffset;
            resources.ApplyResources(this.m_lblXOffset, "m_lblXOffset");
            this.m_lblXOffset.Name = "m_lblXOffset";
            // 
            // m_lblYOffset
            // 
            this.m_lblYOffset.BuddyControl = this.m_editRealYOffset;
            resources.ApplyResources(this.m_lblYOffset, "m_lblYOffset");
            this.m_lblYOffset.Name = "m_lblYOffset";
            // 
            // labelInstructions
            // 
            resources.ApplyResources(this.labelInstructions, "labelInstructions");
            this.labelInstructions.Name = "labelInstructions";
            // 
            // m_tableViews
            // 
            this.m_tableViews.ColumnModel = this.m_viewsColumnModel;
            this.m_tableViews.ColumnResizing = false;
            this.m_tableViews.EnableHeaderContextMenu = false;
            this.m_tableViews.GridLines = XPTable.Models.GridLines.Both;
            this.m_tableViews.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_tableViews.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.m_tableViews, "m_tableViews");
            this.m_tableViews.Name = "m_tableViews";
            this.m_tableViews.TableModel = this.m_viewsTableModel;
            this.m_tableViews.BeginEditing += new XPTable.Events.CellEditEventHandler(this.m_tableViews_BeginEditing);
            // 
            // m_viewsColumnModel
            // 
            this.m_viewsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_colTemplateViews,
            this.m_colMapViews,
            this.m_colDrawDataIndex,
            this.m_colDrawDataIndexColor,
            this.m_colDrawDataIndexFill,
            this.m_colDrawDataIndexThick});
            // 
            // m_colTemplateViews
            // 
            this.m_colTemplateViews.Editable = false;
            this.m_colTemplateViews.Sortable = false;
            resources.ApplyResources(this.m_colTemplateViews, "m_colTemplateViews");
            this.m_colTemplateViews.Width = 170;
            // 
            // m_colMapViews
            // 
            this.m_colMapViews.Sortable = false;
            resources.ApplyResources(this.m_colMapViews, "m_colMapViews");
            this.m_colMapViews.Width = 120;
            // 
            // m_colDrawDataIndex
            // 
            this.m_colDrawDataIndex.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_colDrawDataIndex.Sortable = false;
            resources.ApplyResources(this.m_colDrawDataIndex, "m_colDrawDataIndex");
            this.m_colDrawDataIndex.Width = 65;
            // 
            // m_colDrawDataIndexColor
            // 
            this.m_colDrawDataIndexColor.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_colDrawDataIndexColor.ShowColorName = false;
            this.m_colDrawDataIndexColor.Sortable = false;
            resources.ApplyResources(this.m_colDrawDataIndexColor, "m_colDrawDataIndexColor");
            this.m_colDrawDataIndexColor.Width = 80;
            // 
            // m_colDrawDataIndexFill
            // 
            resources.ApplyResources(this.m_colDrawDataIndexFill, "m_colDrawDataIndexFill");
            this.m_colDrawDataIndexFill.Width = 50;
            // 
            // m_colDrawDataIndexThick
            // 
            this.m_colDrawDataIndexThick.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_colDrawDataIndexThick.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.m_colDrawDataIndexThick.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_colDrawDataIndexThick.Sortable = false;
            resources.ApplyResources(this.m_colDrawDataIndexThick, "m_colDrawDataIndexThick");
            this.m_colDrawDataIndexThick.Width = 170;
            // 
            // m_butPreview2
            // 
            this.m_butPreview2.BackColor = System.Drawing.SystemColors.Control;
            this.m_butPreview2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butPreview2.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butPreview2.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butPreview2.RealMinimumSize = new System.Drawing.Size(20, 23);
            resources.ApplyResources(this.m_butPreview2, "m_butPreview2");
            this.m_butPreview2.Name = "m_butPreview2";
            this.m_butPreview2.UseVisualStyleBackColor = true;
            this.m_butPreview2.Click += new System.EventHandler(this.m_butPreview_Click);
            // 
            // m_radioXY
            // 
            resources.ApplyResources(this.m_radioXY, "m_radioXY");
            this.m_radioXY.Name = "m_radioXY";
            this.m_radioXY.UseVisualStyleBackColor = true;
            this.m_radioXY.CheckedChanged += new System.EventHandler(this.m_radioXY_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lblSheetExtent);
            this.groupBox2.Controls.Add(this.m_lblLayout);
            this.groupBox2.Controls.Add(this.m_lblQuant);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_lblSheetExtent
            // 
            resources.ApplyResources(this.m_lblSheetExtent, "m_lblSheetExtent");
            this.m_lblSheetExtent.Name = "m_lblSheetExtent";
            // 
            // m_lblLayout
            // 
            resources.ApplyResources(this.m_lblLayout, "m_lblLayout");
            this.m_lblLayout.Name = "m_lblLayout";
            // 
            // m_lblQuant
            // 
            resources.ApplyResources(this.m_lblQuant, "m_lblQuant");
            this.m_lblQuant.Name = "m_lblQuant";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_wizardPage3
            // 
            this.m_wizardPage3.Controls.Add(this.groupBox4);
            this.m_wizardPage3.Controls.Add(this.groupBox1);
            this.m_wizardPage3.Controls.Add(this.m_butPreview);
            resources.ApplyResources(this.m_wizardPage3, "m_wizardPage3");
            this.m_wizardPage3.Name = "m_wizardPage3";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.labelInstructions2);
            this.groupBox4.Controls.Add(this.m_radioSpecificSheets);
            this.groupBox4.Controls.Add(this.m_radioAllSheets);
            this.groupBox4.Controls.Add(this.m_checkBoxLoadMaps);
            this.groupBox4.Controls.Add(this.m_editRange);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.m_folderOutput);
            this.groupBox4.Controls.Add(this.m_editPrefix);
            this.groupBox4.Controls.Add(this.m_lblPrefix);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labelInstructions2
            // 
            this.labelInstructions2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.labelInstructions2, "labelInstructions2");
            this.labelInstructions2.Name = "labelInstructions2";
            // 
            // m_radioSpecificSheets
            // 
            resources.ApplyResources(this.m_radioSpecificSheets, "m_radioSpecificSheets");
            this.m_radioSpecificSheets.Name = "m_radioSpecificSheets";
            this.m_radioSpecificSheets.TabStop = true;
            this.m_radioSpecificSheets.UseVisualStyleBackColor = true;
            this.m_radioSpecificSheets.CheckedChanged += new System.EventHandler(this.m_radioSpecificSheets_CheckedChanged);
            // 
            // m_radioAllSheets
            // 
            resources.ApplyResources(this.m_radioAllSheets, "m_radioAllSheets");
            this.m_radioAllSheets.Name = "m_radioAllSheets";
            this.m_radioAllSheets.TabStop = true;
            this.m_radioAllSheets.UseVisualStyleBackColor = true;
            this.m_radioAllSheets.CheckedChanged += new System.EventHandler(this.m_radioAllSheets_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BuddyControl = this.m_folderOutput;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_editPrefix
            // 
            resources.ApplyResources(this.m_editPrefix, "m_editPrefix");
            this.m_editPrefix.DefaultValue = "";
            this.m_editPrefix.ErrorProviderBuddy = null;
            this.m_editPrefix.Name = "m_editPrefix";
            this.m_editPrefix.Required = false;
            // 
            // m_lblPrefix
            // 
            this.m_lblPrefix.BuddyControl = this.m_editPrefix;
            resources.ApplyResources(this.m_lblPrefix, "m_lblPrefix");
            this.m_lblPrefix.Name = "m_lblPrefix";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBoxSheetInfo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // richTextBoxSheetInfo
            // 
            this.richTextBoxSheetInfo.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxSheetInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBoxSheetInfo, "richTextBoxSheetInfo");
            this.richTextBoxSheetInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.richTextBoxSheetInfo.Name = "richTextBoxSheetInfo";
            this.richTextBoxSheetInfo.ReadOnly = true;
            // 
            // m_butPreview
            // 
            this.m_butPreview.BackColor = System.Drawing.SystemColors.Control;
            this.m_butPreview.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butPreview.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butPreview.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butPreview.RealMinimumSize = new System.Drawing.Size(20, 23);
            resources.ApplyResources(this.m_butPreview, "m_butPreview");
            this.m_butPreview.Name = "m_butPreview";
            this.m_butPreview.UseVisualStyleBackColor = true;
            this.m_butPreview.Click += new System.EventHandler(this.m_butPreview_Click);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MAPPRODUCTION_MAKESHEETS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.m_checkBoxLoadMaps;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "LOADMAPS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.m_editRealLonRange;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "XRANGE";
            realParameter2.BuddyControl = this.m_editRealLatRange;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "YRANGE";
            realParameter3.BuddyControl = this.m_editScale;
            realParameter3.DefaultValue = -1E+32D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "SCALE";
            realParameter4.BuddyControl = this.m_editRealXOffset;
            realParameter4.DefaultValue = -1E+32D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "XOFFSET";
            realParameter5.BuddyControl = this.m_editRealYOffset;
            realParameter5.DefaultValue = -1E+32D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "YOFFSET";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5};
            stringParameter1.BuddyControl = this.m_editRange;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "OUTPUT_RANGE";
            stringParameter2.BuddyControl = this.m_folderOutput;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUT_PATH";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // MakeMapSheets
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_wizardPage3);
            this.Controls.Add(this.m_wizardPage2);
            this.Controls.Add(this.m_wizardPage1);
            this.HelpTopicID = "geogxnet.GX_MAPPRODUCTION_MAKESHEETS";
            this.Name = "MakeMapSheets";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Controls.SetChildIndex(this.m_wizardPage1, 0);
            this.Controls.SetChildIndex(this.m_wizardPage2, 0);
            this.Controls.SetChildIndex(this.m_wizardPage3, 0);
            this.m_wizardPage1.ResumeLayout(false);
            this.m_wizardPage1.PerformLayout();
            this.m_splitContainerMain.Panel1.ResumeLayout(false);
            this.m_splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerMain)).EndInit();
            this.m_splitContainerMain.ResumeLayout(false);
            this.m_splitContainerInside.Panel1.ResumeLayout(false);
            this.m_splitContainerInside.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerInside)).EndInit();
            this.m_splitContainerInside.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picturePreview)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.m_wizardPage2.ResumeLayout(false);
            this.m_wizardPage2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tableViews)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_wizardPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// For lat/long sheets X/Y hold longitude/latitude. For XY sheets they hold map units and
		/// include the margin.
		/// </summary>
		internal struct BoundingBox
		{
			/// <summary>
			/// In each box that AreaFromIndexes builds, max equals min plus range on both axes.
			/// </summary>
			public double m_dMinX;
			public double m_dMinY;
			public double m_dMaxX;
			public double m_dMaxY;
		}

		/// <summary>
		/// One views-table row in plain fields: the template view name and node, the chosen map
		/// view, and the index rectangle settings in table column order.
		/// </summary>
		private struct ExtraViewInfo
		{
			public string TemplateView;
			public string MapView;
			public maptemplate.viewType View;
			public bool DrawIndex;
			public Color IndexColor;
			public bool FillIndex;
			public double IndexThickness;
		}
	}
}
