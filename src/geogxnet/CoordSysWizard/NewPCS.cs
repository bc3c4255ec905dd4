/*
 * Provides a dialog that adds or replaces a projection method record in the transform table. On
 * opening, InitializeForm checks the units and transform tables for their required columns, fills
 * the projection and unit lists, and, when the IPJ object already has a name, turns its transform
 * into a parameter layout number (m_iProj). It then splits the stored parameter string into slots,
 * parses them into the angle, scale and offset fields, and copies those into the numbered edit
 * controls. Picking another projection relabels, reranges or hides those controls through
 * LoadBoxProjection. Run shows the dialog or, when not interactive, reloads values from the INI;
 * Execute then copies controls to fields, fields to slot strings, and slot strings into a table
 * record.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.CoordSysWizard
{
    /// <summary>
    /// Provides the dialog box to create a new projection method.
    /// </summary>
    [Translation("core", "GX/CoordinateSystem")]
	public class NewPCS : BaseForm
	{		
		#region Protected Private Data

		/// <summary>
		/// Dummy value for undefined reals.
		/// </summary>
		private const double R8DUMMY = -1E+32;

		/// <summary>
		/// Contains the methods of projection table (transform.csv)
		/// </summary>
		protected CLTB m_hTRF;
		
		/// <summary>
		/// Contains the description of available units (units.csv)
		/// </summary>
		protected CLTB m_hUNI;

		/// <summary>
		/// The CIPJ object.
		/// </summary>
		protected CIPJ m_hIPJ;

		/// <summary>
		/// Contains the full names of transforms (transform.csv) and their abbreviations 
		/// </summary>
		protected CLST m_hTransformLST;
        
		/// <summary>
		/// Latitude
		/// </summary>
		protected double m_dLat; 

		/// <summary>
		/// Latitude of projection centre
		/// </summary>
		protected double m_dLat0;

		/// <summary>
		/// Longitude of projection centre
		/// </summary>
		protected double m_dLon0;
		
		/// <summary>
		/// Standard parallel 1
		/// </summary>
		protected double m_dLat1;

		/// <summary>
		/// Longitude of second point
		/// </summary>
		protected double m_dLon1;
		
		/// <summary>
		/// Standard parallel 2
		/// </summary>
		protected double m_dLat2;
    
		/// <summary>
		/// Azimuth
		/// </summary>
		protected double m_dAzimuth;
    
		/// <summary>
		/// Rectified skew orientation
		/// </summary>
		protected double m_dRect;
    
		/// <summary>
		/// False easting
		/// </summary>
		protected double m_dFalseEast;
    
		/// <summary>
		/// False northing
		/// </summary>
		protected double m_dFalseNorth;

		/// <summary>
		/// Suspend control update?
		/// </summary>
		protected bool m_bSuspendUpdate = false;        


		/// <summary>
		/// Projection type
		/// </summary>
		protected string m_strTransform = TranslateForm._n("Transverse Mercator");

		/// <summary>
		/// Abbreviation of currently selected transform
		/// </summary>
		protected string m_strAbbrev = "TM";
		
		/// <summary>
		/// Natural units.
		/// </summary>
		protected string m_strUnits = string.Empty;
    
        /// <summary>
        /// Scale
        /// </summary>
		protected double m_dScale = 1.0;
		
		/// <summary>
		/// Description field in units.csv.
		/// </summary>
		protected  int m_iDescriptionFldUNI = -1;

		/// <summary>
		/// Length field in units.csv.
		/// </summary>
		protected int m_iLengthFldUNI = -1;

		/// <summary>
		/// Factor field in units.csv.
		/// </summary>
		protected int m_iFactorFldUNI = -1;

		/// <summary>
		/// Transform field in transforms.csv.
		/// </summary>
		protected int m_iTransformFldTRF = -1;

		/// <summary>
		/// Method field in transform.csv.
		/// </summary>
		protected int m_iMethodFldTRF = -1;

		/// <summary>
		/// Unit field in transform.csv.
		/// </summary>
		protected int m_iUnitFldTRF = -1;
		#endregion
		#region Public Data  members 

		/// <summary>
		/// The new method
		/// </summary>
		public string m_strNewMethod = string.Empty;

		//STANDARD ORDERING:
		//0. LAT0
		//1. LON0
		//2. AZM
		//3. RECT
		//4. SCALE
		//5. FEAST
		//6. FNORTH
		protected string m_strP1 = string.Empty;
		/// <summary>
		/// P1 to P8 hold the comma-separated parameter values in slot order, as read from the
		/// projection and as written to the P1..P8 columns; which value sits in which slot depends
		/// on m_iProj, per the branches of LocalVariablesToProjectionStrings and
		/// ProjectionStringsToLocalVariables.
		/// </summary>
		protected string m_strP2 = string.Empty;
		protected string m_strP3 = string.Empty;
		protected string m_strP4 = string.Empty;
        protected string m_strP5 = string.Empty;
        protected string m_strP6 = string.Empty;
        protected string m_strP7 = string.Empty;
        protected string m_strP8 = string.Empty;
        protected string m_strP9 = string.Empty;

		#endregion
		/// <summary>
		/// Parameter layout of the current projection type
		/// </summary>
		protected int m_iProj = -1;
		/// <summary>
		/// OK button; its designer DialogResult is OK, and m_btnOK_Click sets the form's result
		/// back to None to keep the dialog open when validation fails.
		/// </summary>
		private ButtonControl btnOK;
		private PanelControl m_panelBottom;
		private ButtonControl btnCancel;
		/// <summary>
		/// Lists the projections; its value, as read by LoadBoxProjection, is the short code such
		/// as "TM", and changing the selection relabels the parameter controls.
		/// </summary>
		private ComboBoxControl m_comboBoxControlProjectionMethod;
		/// <summary>
		/// Labels 2 to 9 pair with edit controls 2 to 9 by number, so GetLabelControl(i) always
		/// returns the label of GetRealControl(i).
		/// </summary>
		private LabelControl m_labelProjLabel5;
		private LabelControl m_labelProjLabel4;
		private LabelControl m_labelProjLabel3;
		private LabelControl m_labelProjLabel2;
		private LabelControl m_labelProjLabel6;
		private LabelControl m_labelProjLabel7;
		private LabelControl m_labelProjLabel8;
		private LabelControl m_labelProjLabel9;
		/// <summary>
		/// The eight real edits are addressed only by their number 2 to 9 through GetRealControl;
		/// what each one means changes with the selected projection layout.
		/// </summary>
		private EditRealControl m_editRealControl2;
		private EditRealControl m_editRealControl4;
		private EditRealControl m_editRealControl5;
		private EditRealControl m_editRealControl6;
		private EditRealControl m_editRealControl7;
		private EditRealControl m_editRealControl8;
		private EditRealControl m_editRealControl3;
		private EditRealControl m_editRealControl9;
		/// <summary>
		/// Natural length units; its selection is mirrored into m_strUnits, which Execute writes to
		/// the Unit_length column.
		/// </summary>
		private ComboBoxControl m_comboBoxControlUnits;
		/// <summary>
		/// Method name; Execute reads the name to save from here and prefixes it with "*" if
		/// needed.
		/// </summary>
		private EditStringControl m_editStringNewMethod;
		private GroupBoxControl groupBox1;
		/// <summary>
		/// Binds the controls to GX parameters in the IPJSET group; Set* methods rename the binding
		/// of each real control to the parameter name of the current layout.
		/// </summary>
		private INI ini;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Create NewPCS Dialog
		/// </summary>
		/// <param name="hIPJ">IPJ handle, with input and output CS set</param>
		public NewPCS( CIPJ hIPJ ) 
		{
			// Stored before InitializeComponent; InitializeForm reads the method name, units,
			// transform and parameter string from this object.
			m_hIPJ = hIPJ;
			InitializeComponent();
		}

		/// <summary>
		/// Create NewPCS Dialog for custom-made initializers.
		/// </summary>
		/// <param name="pGeo">Geo pointer.</param>
		public NewPCS(IntPtr pGeo) : base(pGeo)
		{ 
			// Builds the controls only; the geo pointer goes to the base form and m_hIPJ is not
			// assigned here.
			InitializeComponent();
		}

		/// <summary>
		/// Set the method name from previously stored in ini file.
		/// </summary>
		/// <param name="strMethod">Method name (ex. "CoolMethod")</param>
		public void SetMethod(string strMethod)
		{
			// Writes straight into the name edit control, which Execute reads when saving, so the
			// value stands unless the user changes it.
			m_editStringNewMethod.SetValue(strMethod);
		}         
    
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components such as the INI are released only on an explicit Dispose, not
			// from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			
			// The base form always gets the call, whatever the value of disposing.
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Translate dialog immediately prior to Showing it, initialize Groups and Locals Here
		/// </summary>
		protected override void InitializeForm()
		{
			// Grow mode is on during translation and loading so longer translated labels can widen
			// the form; it is closed at the end of this method.
			StartGrowFormDuringTranslation();

			// translate the controls from English to the current language - before reference the strings in the m_listbox variable
			TranslateControls();

			// Call the base initializer itself     
			base.InitializeForm();
			
			// Loads the units table; the three columns below are looked up by name and a -1 result
			// means the column is absent.
			m_hUNI = CLTB.Create("units", 0, 1, "");
     
			// setup indices to  current letter column names we are looking for.
			m_iDescriptionFldUNI =  m_hUNI.iFindField("Description");
			// A missing column ends the run through CSYS.Abort with a message naming that column,
			// before any index could be used.
			if (m_iDescriptionFldUNI == -1)
			{
				CSYS.Abort(@_("units.csv does not have a \"Description\" field."));
			}

			m_iLengthFldUNI =  m_hUNI.iFindField("Unit_Length");
			if (m_iLengthFldUNI == -1)
			{
				CSYS.Abort(@_("units.csv does not have a \"Unit_Length\" field."));
			}    

			m_iFactorFldUNI =  m_hUNI.iFindField("Factor");
			if (m_iFactorFldUNI == -1)
			{
				CSYS.Abort(@_("units.csv does not have a \"Factor\" field."));
			}

			// Loads the transform table; Execute later searches its keys and adds or deletes
			// records in it, so it stays in m_hTRF for the dialog's lifetime.
			m_hTRF = CLTB.Create("transform", 0, 1, "");

			// setup indices to column names we are looking for.
			m_iTransformFldTRF =  m_hTRF.iFindField("Transform");
			if (m_iTransformFldTRF == -1)
			{
				CSYS.Abort(@_("transform.csv does not have a \"Transform\" field."));
			}    
			
			m_iMethodFldTRF =  m_hTRF.iFindField("Method");
			if (m_iMethodFldTRF == -1)
			{
				CSYS.Abort(@_("transform.csv does not have a \"Method\" field."));
			}
			
			// The column name looked up here is the one Execute writes the natural units into.
			m_iUnitFldTRF =  m_hTRF.iFindField("Unit_length");
			if (m_iUnitFldTRF == -1)
			{
				CSYS.Abort(@_("transform.csv does not have a \"Unit\" field."));
			}

			// initialize the Transform Lst
			m_hTransformLST = CLST.Create(128);
			// Emptied right after creation so the list starts with exactly the entries added
			// below.
			m_hTransformLST.Clear();

			m_hTransformLST.AddItem(TranslateForm._n("*Albers Equal-Area Conic"), "AEAC");
			m_hTransformLST.AddItem(TranslateForm._n("*Equidistant Conic"),       "EC");
			m_hTransformLST.AddItem(TranslateForm._n("Hotine Oblique Mercator"),  "HOM");
			m_hTransformLST.AddItem(TranslateForm._n("*Hotine Oblique Mercator (2PT)"),  "HOM2");
			m_hTransformLST.AddItem(TranslateForm._n("Krovak (North Orientated)"),  "KROV");
			m_hTransformLST.AddItem(TranslateForm._n("Krovak Modified (North Orientated)"),  "KROVM");
			m_hTransformLST.AddItem(TranslateForm._n("Lambert Azimuthal Equal-Area"),  "LAEA");
			m_hTransformLST.AddItem(TranslateForm._n("Lambert Conic Conformal (1SP)"),  "LCC1");
			m_hTransformLST.AddItem(TranslateForm._n("Lambert Conic Conformal (2SP)"),  "LCC2");
			m_hTransformLST.AddItem(TranslateForm._n("Mercator (1SP)"),           "MERC1");
			m_hTransformLST.AddItem(TranslateForm._n("New Zealand Map Grid"),     "NZMG");
			m_hTransformLST.AddItem(TranslateForm._n("Oblique Mercator"),         "OMERC");
			m_hTransformLST.AddItem(TranslateForm._n("Oblique Stereographic"),    "OS");
			m_hTransformLST.AddItem(TranslateForm._n("Polar Stereographic"),      "PS");
			m_hTransformLST.AddItem(TranslateForm._n("*Polyconic"),               "POLY");
			m_hTransformLST.AddItem(TranslateForm._n("*Robinson"),                "ROB");
			m_hTransformLST.AddItem(TranslateForm._n("Transverse Mercator"),      "TM");
			m_hTransformLST.AddItem(TranslateForm._n("Transverse Mercator (South Oriented)"),      "TMS");
			m_hTransformLST.AddItem(TranslateForm._n("*Transverse Mercator (Spherical)"),  "TMSPH");

			// Display list for the projection combo; it carries the same short codes as
			// m_hTransformLST but with wordier names, so lookups by code give the same answer in
			// both lists.
			CLST hLST = CLST.Create(128);
			hLST.Clear();
			hLST.AddItem(TranslateForm._n("Albers Equal-Area Conic"), "AEAC");
			hLST.AddItem(TranslateForm._n("Equidistant Conic"),       "EC");
			hLST.AddItem(TranslateForm._n("Hotine Oblique Mercator (point, azimuth)"),  "HOM");
			hLST.AddItem(TranslateForm._n("Hotine Oblique Mercator (point, point)"), "HOM2");
			hLST.AddItem(TranslateForm._n("Krovak (North Orientated)"), "KROV");
			hLST.AddItem(TranslateForm._n("Krovak Modified (North Orientated)"), "KROVM");
			hLST.AddItem(TranslateForm._n("Lambert Azimuthal Equal-Area"),  "LAEA");
			hLST.AddItem(TranslateForm._n("Lambert Conic Conformal (1 parallel)"),  "LCC1");
			hLST.AddItem(TranslateForm._n("Lambert Conic Conformal (2 parallels)"),  "LCC2");
			hLST.AddItem(TranslateForm._n("Mercator (1 parallel)"),           "MERC1");
			hLST.AddItem(TranslateForm._n("New Zealand Map Grid"),            "NZMG");
			hLST.AddItem(TranslateForm._n("Oblique Mercator"),                "OMERC");
			hLST.AddItem(TranslateForm._n("Oblique Stereographic"),           "OS");
			hLST.AddItem(TranslateForm._n("Polar Stereographic"),             "PS");
			hLST.AddItem(TranslateForm._n("Polyconic"),                       "POLY");
			hLST.AddItem(TranslateForm._n("Robinson"),                        "ROB");
			hLST.AddItem(TranslateForm._n("Transverse Mercator"),             "TM");
			hLST.AddItem(TranslateForm._n("Transverse Mercator (South Oriented)"),             "TMS");
			hLST.AddItem(TranslateForm._n("*Transverse Mercator (Spherical)"),     "TMSPH");
			
			// After Init, the combo's value is the short code, which LoadBoxProjection compares
			// against codes such as "HOM" or "TM".
			m_comboBoxControlProjectionMethod.Init(hLST, 1);

			// Initialize units.
			CLST hUNIT = CLST.Create(64);
			// Builds a two-column list of unit description and unit length from the units table.
			m_hUNI.GetLST2(m_iDescriptionFldUNI, m_iLengthFldUNI, hUNIT);
			// Looks up "deg" in the second column and removes the first match, then does the same
			// for "dega", so these two entries are not offered as natural units; a missing entry
			// returns -1 and nothing is removed.
			int iFind = hUNIT.iFindItem(1, "deg");
			if (iFind != -1) 
				hUNIT.DelItem(iFind);
			iFind = hUNIT.iFindItem(1, "dega");
			if (iFind != -1) 
				hUNIT.DelItem(iFind);

			// Fills the units combo from the trimmed list.
			m_comboBoxControlUnits.Init(hUNIT, 1);
			// Get new name, and abreviate it if it's on the list already
			m_hIPJ.IGetName(1, ref m_strNewMethod);

			// Load in existing data into projection
			m_iProj = -1;
			// Only a named projection is loaded; the units are set first, then the transform name
			// and the raw comma-separated parameter string are read.
			if (m_strNewMethod.Length > 0)
			{		
				m_hIPJ.IGetName(6, ref m_strUnits);
				m_comboBoxControlUnits.SetValue(m_strUnits);

				// Get the values out of the projection
				string strParameters = string.Empty;
				m_hIPJ.IGetName(2, ref m_strTransform);
				m_hIPJ.IGetName(16, ref strParameters);

				// Converts the transform name to its short code through m_hTransformLST, for
				// example "Transverse Mercator" to "TM"; a name not in that list gives an empty
				// string, no branch below matches, and m_iProj stays -1.
				string strTrans = strAbbreviation(m_strTransform);

				// Setup the form for the appropriate projection type using STANDARD ORDERING 
				if (strTrans.Equals("HOM") || strTrans.Equals("OMERC"))
				{
					// Layout 0 has seven values: latitude and longitude of centre, azimuth,
					// rectified skew angle, scale, false easting and false northing.
					m_iProj = 0;
				} 
				else if (strTrans.Equals("AEAC") || 
					strTrans.Equals("EC") || 
					strTrans.Equals("LCC2") || strTrans.Equals("LCC2B"))
				{
					// Layout 1 is the two-parallel conic set: two standard parallels, origin
					// latitude and longitude, false easting and false northing.
					m_iProj = 1;
				} 
				else if (strTrans.Equals("POLY") || 
					strTrans.Equals("LAEA") || 
					strTrans.Equals("CS") || 
					strTrans.Equals("NZMG") || strTrans.Equals("MERC2"))
				{
					// Layout 2 is origin latitude, origin longitude, false easting and false
					// northing only.
					m_iProj = 2;
				} 
				else if (strTrans.Equals("MERC1")  || 
					strTrans.Equals("PS")     || 
					strTrans.Equals("TMSPH")  ||
					strTrans.Equals("LCC1")   || 
					strTrans.Equals("TM")     || strTrans.Equals("TMS")  ||
					strTrans.Equals("OS") )
				{
					// Layout 3 adds a scale factor to the layout 2 values.
					m_iProj = 3;
				}
				else if (strTrans.Equals("HOM2"))
				{
					// Layout 4 is two points, a centre latitude, scale, false easting and false
					// northing, eight values in all.
					m_iProj = 4;
				}
				else if (strTrans.Equals("ROB"))
				{
					// Layout 5 is central longitude, false easting and false northing only.
					m_iProj = 5;
				}
				else if (strTrans.Equals("LOM"))
				{
					m_iProj = 6;
				}
				else if (strTrans.Equals("LONROT"))
				{
					m_iProj = 7;
				}
				else if (strTrans.Equals("KROV"))
				{
					// Both Krovak codes share layout 8, which carries a pseudo standard parallel
					// as its fourth value.
					m_iProj = 8;
				}
				else if (strTrans.Equals("KROVM"))
				{
					// Same layout as KROV, so both are written and read with the same slot order.
					m_iProj = 8;
				}
				
				// Parameters are split only for a known layout; otherwise the slots keep their
				// empty defaults and the method name is replaced with "NewMethod".
				if (m_iProj != -1) 
				{
					char[] trimchar = new char[1];
					trimchar[0] = ',';
					// The split makes at most eight pieces, so any further commas stay inside the
					// last one: "45,-75,,,0.9996,500000,0,1,2" gives sa[7] = "1,2". Empty pieces
					// stay as empty strings.
					string[] sa = strParameters.Split(trimchar, 8);
					m_strP1 = sa.Length > 0 ? sa[0] : string.Empty;
					m_strP2 = sa.Length > 1 ? sa[1] : string.Empty;
					m_strP3 = sa.Length > 2 ? sa[2] : string.Empty;
					m_strP4 = sa.Length > 3 ? sa[3] : string.Empty;
					m_strP5 = sa.Length > 4 ? sa[4] : string.Empty;
					m_strP6 = sa.Length > 5 ? sa[5] : string.Empty;
					m_strP7 = sa.Length > 6 ? sa[6] : string.Empty;
					m_strP8 = sa.Length > 7 ? sa[7] : string.Empty;
					// Keeps m_strAbbrev in step with the transform just loaded, since Execute
					// turns it back into the name written to the Method column.
					m_strAbbrev = strAbbreviation(m_strTransform);
				}
				else 
					m_strNewMethod = TranslateForm._n("NewMethod");

				// Parsing must come before the window update, because
				// UpdateWindowsFromLocalVariables copies the parsed fields into the controls and
				// selects the matching projection in the combo.
				ProjectionStringsToLocalVariables();
				UpdateWindowsFromLocalVariables();
			}

			// Closes the grow block opened at the start of this method.
			EndGrowFormDuringTranslation();
		}
        
		#region GUI Run
        /// <summary>
        /// Runs the thing from the command line.
        /// </summary>
        [CGXAttribute("")] // This allows you to call this method directly from .gx code
		public void Run()
		{
			// Starts as OK so the non-interactive path, which shows no dialog, still goes on to
			// Execute.
			DialogResult dlgResult = DialogResult.OK;

			// Every call to the GUI library should be wrapped
			// With a try/catch block like this
			try
			{
				InitializeForm();

				// A zero from iInteractive means no user is present; the controls are then filled
				// from the stored INI values instead of the dialog.
				if(CSYS.iInteractive() != 0)
				{
					dlgResult = ShowDialog();
				}
				else // Non-interactive
				{
					ini.RefreshControls();
				}
			}
			catch (ApplicationException appEx)
			{
				// An ApplicationException with an empty message is treated as a quiet cancel: no
				// abort, and Execute is skipped.
				if (appEx.Message.Length > 0)
				{
					CSYS.Abort(appEx.Message);
				}
				else
				{
					dlgResult = DialogResult.Cancel;
				}
			}
			catch (Exception ex)
			{
				// Any other exception aborts with the failure message built by the base form.
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			// Checking the DialogResult will prevent us from executing
			// the GX when the user clicked the [X] or cancel button, 
			// or something happened where we should not perform our functions.
			if (dlgResult == DialogResult.OK)
			{
				// Now we can execute the command here and maybe use 
				// a message dialog or a .XML file to output the results.

				// MAKE SURE YOUR GX OUTPUTS THE *SAME* RESULTS
				// IN INTERACTIVE AND NON-INTERACTIVE!!!
				// ELSE THE USERS WILL BE *VERY* SAD :(

				try
				{
					// Runs only after OK, interactive or not, so the record is written from
					// whatever values the controls hold at this point.
					Execute();
				}

				// We catch another exception here because we do not want to report
				// an error if the user pressed cancel.  In that case we know they
				// intended to quit.  We don't want to show a "done" message
				// because they know they are done, it was what they clicked - no need to confirm.
				catch (Exception ex)
				{
					// An exception with an empty message is swallowed here with no report.
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// When the OK button is pressed (the first button in this checklist)
		/// do some checks here to see if we can keep going.  If we can keep going,
		/// make sure the DialogResult is set properly and return back to Run() - the
		/// main execution when we can start doing our specialized GX tasks.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			// The button's own DialogResult of OK has already been applied to the form when this
			// handler runs, so the dialog closes with OK unless the code below resets it.
			try
			{
				// NEVER RETURN DialogResult.OK FROM THIS METHOD OR USE DialogResult.Yes!
				// The GX will not work in non-interactive if you do !!!!

				// Check the string length and other basic controls in the base class
				if (!bValidateDialog())
				{
					// If this is true, validation has failed and the
					// error message has already been shown to the user.
					DialogResult = DialogResult.None; //force re-drawing
					// Result None keeps the modal dialog open so the user can correct the inputs.
					return;
				}
                                               
				// If everything validated OK, MAKE SURE you sync your INI controls 
				// so if the GX does not run correctly, the same values aren't used over again!
				ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception ex)
			{
				// An error with a message is shown in a box; an empty message shows nothing, but
				// the error state is cleared and the dialog kept open in both cases.
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Clears the stored GX error so it is not reported again later.
				CSYS.iClearErrAP();

				// Make sure our dialog result is set properly.
				DialogResult = DialogResult.None; //force re-drawing
			}
		}
		#endregion

		/// <summary>
		/// Execute code goes here.
		/// </summary>
		private void Execute()
		{
			// The first thing we do is check the values of our
			// controls for valid ranges before we go ANY further.
			// If the dialog validation fails, we abort the GX
			// telling the user an error happened so they know what to do next.

			string strErrorMessage = string.Empty;
			// Validation runs again here because the non-interactive path never passes through the
			// OK button; a failure aborts with the collected message.
			if (!bValidateDialog(ref strErrorMessage, false))
			{
				CSYS.Abort(strErrorMessage);
			}

			m_strNewMethod = m_editStringNewMethod.strGetValue();
			// Method names are stored with a leading "*": "Custom" becomes "*Custom", while
			// "*Custom" is kept as is, so the same name always maps to the same key.
			if (!m_strNewMethod.StartsWith("*"))
			{
				m_strNewMethod = string.Format("*{0}", m_strNewMethod);
			}

			// Searches the transform table by key; a hit gives the record index and a miss a
			// negative value.
			int iFind = m_hTRF.iFindKey(m_strNewMethod);
			if (iFind >= 0) 
			{
				// An existing key asks before overwriting; a zero answer sets the result to Retry
				// and returns with the table unchanged.
				int iResult = CSYS.iDisplayQuestion(@_("Method exists"), string.Format(@_("The projection method \"{0}\" already exists in the list of available methods. \r\nAre you sure you wish to replace the existing method?"), m_strNewMethod));
				if (iResult == 0)
				{
					DialogResult = DialogResult.Retry; //force re-drawing
					return;
				}
				// The old record is deleted so that the record added below is the only one with
				// this key.
				m_hTRF.DeleteRecord(iFind);
			}

			// Order matters: controls are copied into the fields first, then the fields into the
			// slot strings, so the strings written below reflect what is on screen now.
			UpdateLocalVariablesFromWindows();
			LocalVariablesToProjectionStrings();
			// The Method column gets the transform name for the current short code, for example
			// "TM" gives "Transverse Mercator"; an unknown code gives an empty string.
			string sTransform = strTransform(m_strAbbrev);

			// Create the record
			// and store everything into the record

			m_hTRF.AddRecord(m_strNewMethod, ref iFind);
			// AddRecord has put the new record's index into iFind; each column is found by name
			// and filled, with the angle unit fixed to degrees and P1 to P8 taken from the slot
			// strings.
			m_hTRF.SetString(iFind, m_hTRF.iFindField("Method"), sTransform);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("Unit_length"), m_strUnits);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("Unit_angle"), TranslateForm._n("degree"));
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P1"), m_strP1);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P2"), m_strP2);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P3"), m_strP3);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P4"), m_strP4);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P5"), m_strP5);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P6"), m_strP6);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P7"), m_strP7);
			m_hTRF.SetString(iFind, m_hTRF.iFindField("P8"), m_strP8);
			
			//done
			m_hTRF.Save("");
		}

		/// <summary>
		/// Gets the 2 char abbreviation that corresponds to the transformation description.
		/// </summary>
		/// <param name="strTransform">Description of the transform</param>
		/// <returns>The 2 character transform code</returns>
		private string strAbbreviation(string strTransform)
		{
			// Returns an empty string when the name is not found, which callers treat as no
			// matching layout.
			string strTRF = string.Empty;
			// Column 0 holds names and column 1 codes, so a name lookup then reads the code from
			// the same row.
			int iLst = m_hTransformLST.iFindItem(0, strTransform);
			if (iLst != -1) 
				m_hTransformLST.GtItem(1, iLst, ref strTRF);
			return strTRF;
		}
       
		/// <summary>
		/// Gets the transformation description that corresponds to the 2 char abbreviation.
		/// </summary>
		/// <param name="strAbbrev">2 character string that denotes the transformation method</param>
		/// <returns>The description of the transformation</returns>
		private string strTransform(string strAbbrev)
		{
			// The reverse of strAbbreviation: finds the code in column 1 and returns the name from
			// column 0, or an empty string when the code is not listed.
			string sTRF = string.Empty;
			int iLst = m_hTransformLST.iFindItem(1, strAbbrev);
			if (iLst != -1) 
				m_hTransformLST.GtItem(0, iLst, ref sTRF);
			return sTRF;
		}

		/// <summary>
		/// Converts the local module variables to strings to show for the projection.
		/// </summary>
		private void LocalVariablesToProjectionStrings()
		{
			// Every slot is cleared first, so slots the current layout does not use are written as
			// empty columns; m_iProj of -1 leaves all of them empty.
			m_strP1 = string.Empty;
			m_strP2 = string.Empty;
			m_strP3 = string.Empty;
			m_strP4 = string.Empty;
			m_strP5 = string.Empty;
			m_strP6 = string.Empty;
			m_strP7 = string.Empty;
			m_strP8 = string.Empty;
			m_strP9 = string.Empty;
			
			//STANDARD ORDERING:
			//0. LAT0
			//1. LON0
			//2. AZM
			//3. RECT
			//4. SCALE
			//5. FEAST
			//6. FNORTH

			if (m_iProj == 0) 
			{
				// A field holding R8DUMMY becomes an empty slot; any other value is written with
				// the invariant culture so the decimal mark is always a point, for example 0.9996
				// gives "0.9996" in every locale.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture);
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP3 = m_dAzimuth == R8DUMMY ? "" : m_dAzimuth.ToString( CultureInfo.InvariantCulture );
				m_strP4 = m_dRect == R8DUMMY ? "" :m_dRect.ToString( CultureInfo.InvariantCulture );
				m_strP5 = m_dScale == R8DUMMY ? "" : m_dScale.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 1) 
			{
				// Layout 1 writes the two parallels first, then origin latitude and longitude into
				// P3 and P4, leaves P5 empty, and puts false easting and northing in P6 and P7.
				m_strP1 = m_dLat1 == R8DUMMY ? "" : m_dLat1.ToString( CultureInfo.InvariantCulture );
				m_strP2 = m_dLat2 == R8DUMMY ? "" : m_dLat2.ToString( CultureInfo.InvariantCulture );
				m_strP3 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture );
				m_strP4 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 2) 
			{
				// Layout 2 fills P1, P2, P6 and P7 and leaves P3 to P5 empty.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture );
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 3) 
			{
				// Layout 3 fills P1, P2, the scale in P5, and false easting and northing in P6 and
				// P7.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture );
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP5 = m_dScale == R8DUMMY ? "" : m_dScale.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 4) 
			{
				// Layout 4 is the only layout that fills P8, with the centre latitude held in
				// m_dLat.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture);
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP3 = m_dLat1 == R8DUMMY ? "" : m_dLat1.ToString( CultureInfo.InvariantCulture );
				m_strP4 = m_dLon1 == R8DUMMY ? "" : m_dLon1.ToString( CultureInfo.InvariantCulture );
				m_strP5 = m_dScale == R8DUMMY ? "" : m_dScale.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
				m_strP8 = m_dLat == R8DUMMY ? "" : m_dLat.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 5) 
			{
				// Layout 5 leaves P1 empty and puts the central longitude in P2.
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 6) 
			{
				// Layout 6 fills P1 to P3 and P5 to P7, leaving P4 empty.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture );
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP3 = m_dAzimuth  == R8DUMMY ? "" : m_dAzimuth.ToString( CultureInfo.InvariantCulture );
				m_strP5 = m_dScale == R8DUMMY ? "" : m_dScale.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 7) 
			{
				// Layout 7 has a single value, the longitude in P1.
				m_strP1 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
			} 
			else if (m_iProj == 8) 
			{
				// Layout 8 places the pseudo standard parallel m_dLat1 in P4 and the scale in P5.
				m_strP1 = m_dLat0 == R8DUMMY ? "" : m_dLat0.ToString( CultureInfo.InvariantCulture );
				m_strP2 = m_dLon0 == R8DUMMY ? "" : m_dLon0.ToString( CultureInfo.InvariantCulture );
				m_strP3 = m_dAzimuth == R8DUMMY ? "" : m_dAzimuth.ToString( CultureInfo.InvariantCulture );
                m_strP4 = m_dLat1 == R8DUMMY ? "" : m_dLat1.ToString( CultureInfo.InvariantCulture );
				m_strP5 = m_dScale == R8DUMMY ? "" : m_dScale.ToString( CultureInfo.InvariantCulture );
				m_strP6 = m_dFalseEast == R8DUMMY ? "" : m_dFalseEast.ToString( CultureInfo.InvariantCulture );
				m_strP7 = m_dFalseNorth == R8DUMMY ? "" : m_dFalseNorth.ToString( CultureInfo.InvariantCulture );
			}
		}

		/// <summary>
		/// Breaks the control strings into local variables.
		/// </summary>
		private void ProjectionStringsToLocalVariables()
		{
			//STANDARD ORDERING:
			//0. LAT0
			//1. LON0
			//2. AZM
			//3. RECT
			//4. SCALE
			//5. FEAST
			//6. FNORTH

			if (m_iProj == 0) 
			{
				// TryParse accepts signs, exponents and thousands separators under the invariant
				// culture; an empty or non-numeric slot fails and the field is set to R8DUMMY, so
				// "" becomes the dummy and "-75.5" becomes -75.5.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dAzimuth))
				{
					m_dAzimuth = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dRect))
				{
					m_dRect = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dScale))
				{
					m_dScale = R8DUMMY;
				}
				if (!double.TryParse(m_strP6, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP7, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 1) 
			{
				// Layout 1 reads the parallels from P1 and P2, origin latitude and longitude from
				// P3 and P4, and false easting and northing from P5 and P6.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat1))
				{
					m_dLat1 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat2))
				{
					m_dLat2 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP6, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 2) 
			{
				// Layout 2 reads false easting and northing from P3 and P4.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 3) 
			{
				// Layout 3 reads the scale from P3 and false easting and northing from P4 and P5.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dScale))
				{
					m_dScale = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 4) 
			{
				// Layout 4 reads all eight slots, with P8 going to m_dLat.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat1))
				{
					m_dLat1 = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon1))
				{
					m_dLon1 = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dScale))
				{
					m_dScale = R8DUMMY;
				}
				if (!double.TryParse(m_strP6, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP7, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
				if (!double.TryParse(m_strP8, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat))
				{
					m_dLat = R8DUMMY;
				}
			} 
			else if (m_iProj == 5) 
			{
				// Layout 5 reads the central longitude from P1 and false easting and northing from
				// P2 and P3.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 6) 
			{
				// Layout 6 reads azimuth from P3, scale from P4 and false easting and northing
				// from P5 and P6.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dAzimuth))
				{
					m_dAzimuth = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dScale))
				{
					m_dScale = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP6, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			} 
			else if (m_iProj == 7) 
			{
				// Layout 7 reads only the longitude from P1; every other field keeps its current
				// value.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
			} 
			else if (m_iProj == 8) 
			{
				// Layout 8 reads seven slots, with the pseudo standard parallel taken from P4.
				if (!double.TryParse(m_strP1, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat0))
				{
					m_dLat0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP2, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLon0))
				{
					m_dLon0 = R8DUMMY;
				}
				if (!double.TryParse(m_strP3, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dAzimuth))
				{
					m_dAzimuth = R8DUMMY;
				}
				if (!double.TryParse(m_strP4, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dLat1))
				{
					m_dLat1 = R8DUMMY;
				}
				if (!double.TryParse(m_strP5, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dScale))
				{
					m_dScale = R8DUMMY;
				}
				if (!double.TryParse(m_strP6, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseEast))
				{
					m_dFalseEast = R8DUMMY;
				}
				if (!double.TryParse(m_strP7, NumberStyles.Any, CultureInfo.InvariantCulture, out m_dFalseNorth))
				{
					m_dFalseNorth = R8DUMMY;
				}
			}
		}
	
		/// <summary>
		/// Takes the local strings for the projection and update the controls on the dialog
		/// with them.
		/// </summary>
		private void UpdateWindowsFromLocalVariables()
		{
			//STANDARD ORDERING:
			//0. LAT0
			//1. LON0
			//2. AZM
			//3. RECT
			//4. SCALE
			//5. FEAST
			//6. FNORTH
			
			if (m_iProj == 0) 
			{
				// Controls are filled in the same positions LoadBoxProjection assigns for each
				// layout, starting at control 2; fields equal to R8DUMMY are passed through
				// unchanged.
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dAzimuth);
				m_editRealControl5.SetValue(m_dRect);
				m_editRealControl6.SetValue(m_dScale);
				m_editRealControl7.SetValue(m_dFalseEast);
				m_editRealControl8.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 1) 
			{
				// Layout 1 shows origin latitude and longitude before the two parallels, matching
				// the label order of LoadBoxProjection.
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dLat1);
				m_editRealControl5.SetValue(m_dLat2);
				m_editRealControl6.SetValue(m_dFalseEast);
				m_editRealControl7.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 2) 
			{
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dFalseEast);
				m_editRealControl5.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 3) 
			{
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dScale);
				m_editRealControl5.SetValue(m_dFalseEast);
				m_editRealControl6.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 4) 
			{
				// Layout 4 uses all eight controls, with the centre latitude in control 6.
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dLat1);
				m_editRealControl5.SetValue(m_dLon1);
				m_editRealControl6.SetValue(m_dLat);
				m_editRealControl7.SetValue(m_dScale);
				m_editRealControl8.SetValue(m_dFalseEast);
				m_editRealControl9.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 5) 
			{
				m_editRealControl2.SetValue(m_dLon0);
				m_editRealControl3.SetValue(m_dFalseEast);
				m_editRealControl4.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 6) 
			{
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dAzimuth);
				m_editRealControl5.SetValue(m_dScale);
				m_editRealControl6.SetValue(m_dFalseEast);
				m_editRealControl7.SetValue(m_dFalseNorth);
			} 
			else if (m_iProj == 7) 
			{
				m_editRealControl2.SetValue(m_dLon0);
			} 
			else if (m_iProj == 8) 
			{
				m_editRealControl2.SetValue(m_dLat0);
				m_editRealControl3.SetValue(m_dLon0);
				m_editRealControl4.SetValue(m_dAzimuth);
				m_editRealControl5.SetValue(m_dLat1);
				m_editRealControl6.SetValue(m_dScale);
				m_editRealControl7.SetValue(m_dFalseEast);
				m_editRealControl8.SetValue(m_dFalseNorth);
			}			

			// Selects the projection in the combo by its code; a transform name not in
			// m_hTransformLST passes an empty code.
			m_comboBoxControlProjectionMethod.SetValue(strAbbreviation(m_strTransform));
		}

		/// <summary>
		/// Takes the GUI controls and update the module variables with them.
		/// </summary>
		private void UpdateLocalVariablesFromWindows()
		{
			
			//LIST ORDERING:
			//0. LAT0
			//1. LON0
			//2. AZM
			//3. RECT
			//4. SCALE
			//5. FEAST
			//6. FNORTH
			if (m_iProj == 0) 
			{
				// Only the controls used by the current layout are read; fields not in the layout
				// keep their earlier values, and m_iProj of -1 reads nothing.
				m_dLat0 =  m_editRealControl2.dGetValue();
				m_dLon0 =  m_editRealControl3.dGetValue();
				m_dAzimuth =  m_editRealControl4.dGetValue();
				m_dRect =  m_editRealControl5.dGetValue();
				m_dScale =  m_editRealControl6.dGetValue();
				m_dFalseEast =  m_editRealControl7.dGetValue();
				m_dFalseNorth =  m_editRealControl8.dGetValue();
			} 
			else if (m_iProj == 1) 
			{
				// Layout 1 reads back in display order: origin latitude, origin longitude, then
				// the two parallels.
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0 =  m_editRealControl3.dGetValue();
				m_dLat1 =  m_editRealControl4.dGetValue(); 
				m_dLat2 =  m_editRealControl5.dGetValue();
				m_dFalseEast =  m_editRealControl6.dGetValue(); 
				m_dFalseNorth =  m_editRealControl7.dGetValue();
			} 
			else if (m_iProj == 2) 
			{
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0 =  m_editRealControl3.dGetValue();
				m_dFalseEast =  m_editRealControl4.dGetValue(); 
				m_dFalseNorth =  m_editRealControl5.dGetValue();
			} 
			else if (m_iProj == 3) 
			{
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0 =  m_editRealControl3.dGetValue();
				m_dScale =  m_editRealControl4.dGetValue(); 
				m_dFalseEast =  m_editRealControl5.dGetValue();
				m_dFalseNorth =  m_editRealControl6.dGetValue();
			} 
			else if (m_iProj == 4) 
			{
				// Layout 4 reads all eight controls, control 6 going into m_dLat.
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0 =  m_editRealControl3.dGetValue();
				m_dLat1 =  m_editRealControl4.dGetValue(); 
				m_dLon1 =  m_editRealControl5.dGetValue();
				m_dLat =  m_editRealControl6.dGetValue(); 
				m_dScale =  m_editRealControl7.dGetValue();
				m_dFalseEast =  m_editRealControl8.dGetValue(); 
				m_dFalseNorth =  m_editRealControl9.dGetValue();
			} 
			else if (m_iProj == 5) 
			{
				m_dLon0 =  m_editRealControl2.dGetValue();
				m_dFalseEast =  m_editRealControl3.dGetValue(); 
				m_dFalseNorth =  m_editRealControl4.dGetValue();
			} 
			else if (m_iProj == 6) 
			{
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0=  m_editRealControl3.dGetValue();
				m_dAzimuth =  m_editRealControl4.dGetValue();
				m_dScale =  m_editRealControl5.dGetValue(); 
				m_dFalseEast =  m_editRealControl6.dGetValue(); 
				m_dFalseNorth =  m_editRealControl7.dGetValue();
			} 
			else if (m_iProj == 7) 
			{
				m_dLon0 =  m_editRealControl2.dGetValue();
			} 
			else if (m_iProj == 8) 
			{
				// Layout 8 reads the pseudo standard parallel from control 5.
				m_dLat0 =  m_editRealControl2.dGetValue(); 
				m_dLon0=  m_editRealControl3.dGetValue();
				m_dAzimuth =  m_editRealControl4.dGetValue();
				m_dLat1 =  m_editRealControl5.dGetValue();
				m_dScale =  m_editRealControl6.dGetValue(); 
				m_dFalseEast =  m_editRealControl7.dGetValue(); 
				m_dFalseNorth =  m_editRealControl8.dGetValue();
			}			
		}

		/// <summary>
		/// Wrapped in grow mode because relabelling can lengthen label text and the form should
		/// widen to fit.
		/// </summary>
		private void m_comboBoxControlProjectionMethod_SelectedValueChanged(object sender, EventArgs e)
		{
			StartGrowFormDuringTranslation();
			LoadBoxProjection();
			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Loads the form controls with the appropriate labels for the currently
		/// selected transform method.
		/// </summary>
		private void LoadBoxProjection()
		{
			// The combo value is the short code; the matching name is kept in m_strTransform for
			// lookups elsewhere.
			m_strAbbrev = m_comboBoxControlProjectionMethod.strGetValue();
			m_strTransform = strTransform(m_strAbbrev);

			// Each branch sets the layout number, then shows and labels one control per value from
			// control 2 upward and hides the rest; a code matching no branch leaves m_iProj and
			// the controls as they were.
			if (m_strAbbrev.Equals("HOM")) 
			{
				//Hotine Oblique Mercator
				m_iProj = 0;
				// Each Set call shows the control, sets its range and current field value, labels
				// it, and renames its INI parameter, for example control 2 becomes "LAT0".
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfProjectionCentre,  m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfProjectionCentre, m_dLon0);
				SetAng(4,"AZM",   ProjectionDescriptions.AzimuthOfInitialLine, m_dAzimuth);
				SetAng(5,"RECT",  ProjectionDescriptions.AngleFromRectifiedToSkewGrid, m_dRect);
				SetScl(6,"SCLFAC",ProjectionDescriptions.ScaleFactorOnInitialLine, m_dScale);
				SetFEN(7,"FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(8,"FNORTH",ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("OMERC")) 
			{
				//Oblique Mercator
				m_iProj = 0;
				// Same controls as HOM; only the easting and northing labels differ, naming them
				// at the projection centre.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfProjectionCentre,  m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfProjectionCentre, m_dLon0);
				SetAng(4,"AZM",   ProjectionDescriptions.AzimuthOfInitialLine, m_dAzimuth);
				SetAng(5,"RECT",  ProjectionDescriptions.AngleFromRectifiedToSkewGrid, m_dRect);
				SetScl(6,"SCLFAC",ProjectionDescriptions.ScaleFactorOnInitialLine, m_dScale);
				SetFEN(7,"FEAST", ProjectionDescriptions.EastingAtProjectionCentre, m_dFalseEast);
				SetFEN(8,"FNORTH",ProjectionDescriptions.NorthingAtProjectionCentre, m_dFalseNorth);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("AEAC")  || 
				m_strAbbrev.Equals("EC")    ||
				m_strAbbrev.Equals("LCC2")  || 
				m_strAbbrev.Equals("LCC2B") ) 
			{
				//Conics of several Varieties
				m_iProj = 1;
				// Six controls are used for the conics, so 8 and 9 are hidden.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfFalseOrigin,         m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfFalseOrigin,        m_dLon0);
				SetLat(4, "LAT1", ProjectionDescriptions.LatitudeOf1stStandardParallel, m_dLat1);
				SetLat(5, "LAT2", ProjectionDescriptions.LatitudeOf2ndStandardParallel, m_dLat2);
				SetFEN(6, "FEAST", ProjectionDescriptions.EastingAtFalseOrigin,          m_dFalseEast);
				SetFEN(7, "FNORTH",ProjectionDescriptions.NorthingAtFalseOrigin,         m_dFalseNorth);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("POLY") || 
				m_strAbbrev.Equals("LAEA") || 
				m_strAbbrev.Equals("CS")   || 
				m_strAbbrev.Equals("NZMG") ) 
			{
				//Simple Backward Refferals
				m_iProj = 2;
				// Four controls are used, so 6 to 9 are hidden.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfNaturalOrigin, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfNaturalOrigin, m_dLon0);
				SetFEN(4, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(5, "FNORTH",ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(6);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("MERC2")) 
			{
				//Simple Backward Refferals
				m_iProj = 2;
				// Uses layout 2, but labels the first latitude as the first standard parallel.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOf1stStandardParallel, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfNaturalOrigin, m_dLon0);
				SetFEN(4, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(5, "FNORTH",ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(6);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("MERC1") || 
				m_strAbbrev.Equals("PS")    || 
				m_strAbbrev.Equals("TMSPH") ||
				m_strAbbrev.Equals("LCC1")  || 
				m_strAbbrev.Equals("TM") || m_strAbbrev.Equals("TMS"))	    {
				//Mercator Assumes Central Meridian
				m_iProj = 3;
				// Five controls with a scale factor in control 4; 7 to 9 are hidden.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfNaturalOrigin, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfNaturalOrigin, m_dLon0);
				SetScl(4,"SCLFAC", ProjectionDescriptions.ScaleFactorAtNaturalOrigin, m_dScale);
				SetFEN(5, "FEAST", ProjectionDescriptions.FalseEasting,m_dFalseEast);
				SetFEN(6, "FNORTH",ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			}  
			else if (m_strAbbrev.Equals("OS")) 
			{
				//Oblique Stereographic
				m_iProj = 3;
				// Same positions as the other layout 3 projections, labelled for the projection
				// centre.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfProjectionCentre, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfProjectionCentre, m_dLon0);
				SetScl(4, "SCLFAC", ProjectionDescriptions.ScaleFactorAtCentre, m_dScale);
				SetFEN(5, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(6, "FNORTH",ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("HOM2")) 
			{
				//Hotine Oblique Mercator defined by two points
				m_iProj = 4;
				// Uses all eight controls, so none is hidden.
				SetLat(2, "LAT0",  ProjectionDescriptions.Point1Latitude, m_dLat0);
				SetLon(3, "LON0",  ProjectionDescriptions.Point1Longitude, m_dLon0);
				SetLat(4, "LAT1",  ProjectionDescriptions.Point2Latitude, m_dLat1);
				SetLon(5, "LON1",  ProjectionDescriptions.Point2Longitude, m_dLon1);
				SetLat(6, "LAT",   ProjectionDescriptions.LatitudeOfProjectionCentre, m_dLat);
				SetScl(7,"SCLFAC", ProjectionDescriptions.ScaleFactorOnInitialLine, m_dScale);
				SetFEN(8, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(9, "FNORTH", ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
			} 
			else if (m_strAbbrev.Equals("ROB")) 
			{
				//Robinson
				m_iProj = 5;
				// Three controls starting with the longitude; 5 to 9 are hidden.
				SetLon(2, "LON0", ProjectionDescriptions.LongitudeOfNaturalOrigin, m_dLon0);
				SetFEN(3, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(4, "FNORTH", ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(5);
				HideControl(6);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("LOM")) 
			{
				// Layout 6 shows five controls: latitude, longitude, azimuth, false easting and
				// false northing.
				m_iProj = 6;
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOf1stStandardParallel, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfNaturalOrigin, m_dLon0);
				SetAng(4, "AZM", ProjectionDescriptions.AzimuthOfInitialLine, m_dAzimuth);
				SetFEN(5, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(6, "FNORTH", ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("LONROT")) 
			{
				//Longitude rotation
				m_iProj = 7;
				// A single longitude control; 3 to 9 are hidden.
				SetLon(2, "LON0", ProjectionDescriptions.LongitudeRotation, m_dLon0);
				HideControl(3);
				HideControl(4);
				HideControl(5);
				HideControl(6);
				HideControl(7);
				HideControl(8);
				HideControl(9);
			} 
			else if (m_strAbbrev.Equals("KROV") || m_strAbbrev.Equals("KROVM")) 
			{
				//Czech Krovak North Orientated or Modified
				m_iProj = 8;
				// Seven controls with the pseudo parallel in control 5 and the scale in control 6;
				// only 9 is hidden.
				SetLat(2, "LAT0", ProjectionDescriptions.LatitudeOfProjectionCentre, m_dLat0);
				SetLon(3, "LON0", ProjectionDescriptions.LongitudeOfProjectionCentre, m_dLon0);
				SetAng(4, "AZM", ProjectionDescriptions.AzimuthOfInitialLine, m_dAzimuth);
				SetLat(5, "LAT1", ProjectionDescriptions.LatitudeOfPseudoSP, m_dLat1);
				SetScl(6, "SCLFAC", ProjectionDescriptions.ScaleFactorOnPseudoSP, m_dScale);
				SetFEN(7, "FEAST", ProjectionDescriptions.FalseEasting, m_dFalseEast);
				SetFEN(8, "FNORTH", ProjectionDescriptions.FalseNorthing, m_dFalseNorth);
				HideControl(9);
			} 
		}

		/// <summary>
		/// Disables and hides a control index passed in
		/// </summary>
		/// <param name="i">The index pertaining to the appropriate control.</param>
		private void HideControl(int i)
		{
			// The edit control and its label are both disabled and hidden.
			EditRealControl c = GetRealControl(i);
            c.Enabled = false;
			c.Hide();
			Label l = GetLabelControl(i);
			l.Enabled = false;
			l.Hide();
		}

		/// <summary>
		/// Gets the real control associated with the index passed in.
		/// </summary>
		/// <param name="i">The index of the control desired</param>
		/// <returns>The real control relating to the index.</returns>
		private EditRealControl GetRealControl(int i)
		{
			// Hackey - convert control numbers to actual controls
			if (i == 2) return m_editRealControl2;
			// Any number other than 2 to 8 falls through to control 9, including 0, 1 or 10.
			if (i == 3) return m_editRealControl3;
			if (i == 4) return m_editRealControl4;
			if (i == 5) return m_editRealControl5;
			if (i == 6) return m_editRealControl6;
			if (i == 7) return m_editRealControl7;
			if (i == 8) return m_editRealControl8;
			return m_editRealControl9;
		}

		/// <summary>
		/// Gets the label control corresponding to the index passed.
		/// </summary>
		/// <param name="i">Index of the label control desired.</param>
		/// <returns>The label control relating directly to the index.</returns>
		private Label GetLabelControl(int i)
		{
			// Hackey - convert control numbers to actual controls
			if (i == 2) return m_labelProjLabel2;
			// Mirrors GetRealControl: any number outside 2 to 8 gives label 9.
			if (i == 3) return m_labelProjLabel3;
			if (i == 4) return m_labelProjLabel4;
			if (i == 5) return m_labelProjLabel5;
			if (i == 6) return m_labelProjLabel6;
			if (i == 7) return m_labelProjLabel7;
			if (i == 8) return m_labelProjLabel8;
			return m_labelProjLabel9;
		}

		/// <summary>
		/// Shows a latitude control limited to -90..90 inclusive, loads its value, labels it and
		/// binds it to the given INI parameter name.
		/// </summary>
		private void SetLat(int iControl, string strGXParam, string strLabel, double dVal)
		{
			EditRealControl c = GetRealControl(iControl);
			Label l = GetLabelControl(iControl);

			c.Show();
			c.Enabled = true;
			c.MinimumValue = -90;
			c.MinimumValueInclusive = true;
			c.MaximumValue = 90;
			c.MaximumValueInclusive = true;
			c.SetValue(dVal);
			l.Enabled = true;
			l.Show();
			l.Text = strLabel;

			// 2008/03/12 Make sure to setup control name
			ini.SetControlParameterName(c, strGXParam);
		}

		/// <summary>
		/// Same as SetLat but with the longitude range -180..180 inclusive.
		/// </summary>
		private void SetLon(int iControl, string strGXParam, string strLabel, double dVal)
		{
			EditRealControl c = GetRealControl(iControl);
			Label l = GetLabelControl(iControl);

			c.Show();
			c.Enabled = true;
			c.MinimumValue = -180;
			c.MinimumValueInclusive = true;
			c.MaximumValue = 180;
			c.MaximumValueInclusive = true;
			c.SetValue(dVal);
			l.Enabled = true;
			l.Show();
			l.Text = strLabel;

			// 2008/03/12 Make sure to setup control name
			ini.SetControlParameterName(c, strGXParam);
		}

		/// <summary>
		/// Same pattern for angles, with the range 0..360 inclusive.
		/// </summary>
		private void SetAng(int iControl, string strGXParam, string strLabel, double dVal)
		{
			EditRealControl c = GetRealControl(iControl);
			Label l = GetLabelControl(iControl);

			c.Show();
			c.Enabled = true;
			c.MinimumValue = 0;
			c.MinimumValueInclusive = true;
			c.MaximumValue = 360;
			c.MaximumValueInclusive = true;
			c.SetValue(dVal);
			l.Enabled = true;
			l.Show();
			l.Text = strLabel;

			// 2008/03/12 Make sure to setup control name
			ini.SetControlParameterName(c, strGXParam);
		}

		/// <summary>
		/// Scale control: the minimum 0 is exclusive, and the maximum is set to R8DUMMY, the same
		/// value the designer gives every real control.
		/// </summary>
		private void SetScl(int iControl, string strGXParam, string strLabel, double dVal)
		{
			EditRealControl c = GetRealControl(iControl);
			Label l = GetLabelControl(iControl);

			c.Show();
			c.Enabled = true;
			c.MinimumValue = 0;
			// Exclusive minimum, so a scale of exactly 0 is outside the range while 0.9996 is
			// inside.
			c.MinimumValueInclusive = false;
			c.MaximumValue = R8DUMMY;
			c.SetValue(dVal);
			l.Enabled = true;
			l.Show();
			l.Text = strLabel;

			// 2008/03/12 Make sure to setup control name
			ini.SetControlParameterName(c, strGXParam);
		}

		/// <summary>
		/// Easting and northing controls get R8DUMMY for both bounds, the same value the designer
		/// sets on every real control.
		/// </summary>
		private void SetFEN(int iControl, string strGXParam, string strLabel, double dVal)
		{
			EditRealControl c = GetRealControl(iControl);
			Label l = GetLabelControl(iControl);

			c.Show();
			c.Enabled = true;
			c.MinimumValue = R8DUMMY;
			c.MaximumValue = R8DUMMY;
			c.SetValue(dVal);
			l.Enabled = true;
			l.Show();
			l.Text = strLabel;

			// 2008/03/12 Make sure to setup control name
			ini.SetControlParameterName(c, strGXParam);
		}

		/// <summary>
		/// Reapplies the stored units when the combo loads, so a value set before the control
		/// existed is selected.
		/// </summary>
		private void m_comboBoxControlUnits_Load(object sender, EventArgs e)
		{
			m_comboBoxControlUnits.SetValue(m_strUnits);
		}

		/// <summary>
		/// Keeps m_strUnits in step with the selection, since Execute writes this field rather than
		/// reading the combo.
		/// </summary>
		private void m_comboBoxControlUnits_SelectedValueChanged(object sender, EventArgs e)
		{
			m_strUnits = m_comboBoxControlUnits.strGetValue();
		}

		/// <summary>
		/// Designer layout: creates the controls, applies localized resources, sets OK and Cancel
		/// results, gives each real edit a default of -1E+32, and registers INI parameters REAL2 to
		/// REAL9 for edits 2 to 9 plus string parameters for projection type, method name and units
		/// in the IPJSET group.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Ixritra.GX.Controls.LabelControl labelControlProjectionType;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPCS));
			Ixritra.GX.Controls.LabelControl labelControlMethodName;
			Ixritra.GX.Controls.LabelControl labelControlNaturalUnits;
			Ixritra.GX.Controls.RealParameter realParameterLAT0 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameterLON0 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringParameterPROJECTION_TYPE = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameterMETHOD_NAME = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameterNATUNIT = new Ixritra.GX.Controls.StringParameter();
			this.m_comboBoxControlProjectionMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_editStringNewMethod = new Ixritra.GX.Controls.EditStringControl();
			this.m_comboBoxControlUnits = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_editRealControl2 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl3 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl4 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl5 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl6 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl7 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl8 = new Ixritra.GX.Controls.EditRealControl();
			this.m_editRealControl9 = new Ixritra.GX.Controls.EditRealControl();
			this.m_panelBottom = new Ixritra.GX.Controls.PanelControl();
			this.btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.m_labelProjLabel5 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel4 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel3 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel2 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel6 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel7 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel8 = new Ixritra.GX.Controls.LabelControl();
			this.m_labelProjLabel9 = new Ixritra.GX.Controls.LabelControl();
			this.groupBox1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			labelControlProjectionType = new Ixritra.GX.Controls.LabelControl();
			labelControlMethodName = new Ixritra.GX.Controls.LabelControl();
			labelControlNaturalUnits = new Ixritra.GX.Controls.LabelControl();
			this.m_panelBottom.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControlProjectionType
			// 
			labelControlProjectionType.BuddyControl = this.m_comboBoxControlProjectionMethod;
			resources.ApplyResources(labelControlProjectionType, "labelControlProjectionType");
			labelControlProjectionType.Name = "labelControlProjectionType";
			// 
			// m_comboBoxControlProjectionMethod
			// 
			resources.ApplyResources(this.m_comboBoxControlProjectionMethod, "m_comboBoxControlProjectionMethod");
			this.m_comboBoxControlProjectionMethod.DataSource = null;
			this.m_comboBoxControlProjectionMethod.DefaultValue = "Transverse Mercator";
			this.m_comboBoxControlProjectionMethod.ErrorProviderBuddy = null;
			this.m_comboBoxControlProjectionMethod.Force = true;
			this.m_comboBoxControlProjectionMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_comboBoxControlProjectionMethod.Name = "m_comboBoxControlProjectionMethod";
			this.m_comboBoxControlProjectionMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.m_comboBoxControlProjectionMethod.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlProjectionMethod_SelectedValueChanged);
			// 
			// labelControlMethodName
			// 
			labelControlMethodName.BuddyControl = this.m_editStringNewMethod;
			resources.ApplyResources(labelControlMethodName, "labelControlMethodName");
			labelControlMethodName.Name = "labelControlMethodName";
			// 
			// m_editStringNewMethod
			// 
			resources.ApplyResources(this.m_editStringNewMethod, "m_editStringNewMethod");
			this.m_editStringNewMethod.DefaultValue = "NewMethod";
			this.m_editStringNewMethod.ErrorProviderBuddy = null;
			this.m_editStringNewMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editStringNewMethod.Name = "m_editStringNewMethod";
			// 
			// labelControlNaturalUnits
			// 
			labelControlNaturalUnits.BuddyControl = this.m_comboBoxControlUnits;
			resources.ApplyResources(labelControlNaturalUnits, "labelControlNaturalUnits");
			labelControlNaturalUnits.Name = "labelControlNaturalUnits";
			// 
			// m_comboBoxControlUnits
			// 
			resources.ApplyResources(this.m_comboBoxControlUnits, "m_comboBoxControlUnits");
			this.m_comboBoxControlUnits.DataSource = null;
			this.m_comboBoxControlUnits.DefaultValue = "metre";
			this.m_comboBoxControlUnits.ErrorProviderBuddy = null;
			this.m_comboBoxControlUnits.Force = true;
			this.m_comboBoxControlUnits.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_comboBoxControlUnits.Name = "m_comboBoxControlUnits";
			this.m_comboBoxControlUnits.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.m_comboBoxControlUnits.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlUnits_SelectedValueChanged);
			this.m_comboBoxControlUnits.Load += new System.EventHandler(this.m_comboBoxControlUnits_Load);
			// 
			// m_editRealControl2
			// 
			resources.ApplyResources(this.m_editRealControl2, "m_editRealControl2");
			this.m_editRealControl2.DefaultValue = -1E+32;
			this.m_editRealControl2.ErrorProviderBuddy = null;
			this.m_editRealControl2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl2.MaximumLength = 32767;
			this.m_editRealControl2.MaximumValue = -1E+32;
			this.m_editRealControl2.MinimumValue = -1E+32;
			this.m_editRealControl2.Name = "m_editRealControl2";
			// 
			// m_editRealControl3
			// 
			resources.ApplyResources(this.m_editRealControl3, "m_editRealControl3");
			this.m_editRealControl3.DefaultValue = -1E+32;
			this.m_editRealControl3.ErrorProviderBuddy = null;
			this.m_editRealControl3.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl3.MaximumLength = 32767;
			this.m_editRealControl3.MaximumValue = -1E+32;
			this.m_editRealControl3.MinimumValue = -1E+32;
			this.m_editRealControl3.Name = "m_editRealControl3";
			// 
			// m_editRealControl4
			// 
			resources.ApplyResources(this.m_editRealControl4, "m_editRealControl4");
			this.m_editRealControl4.DefaultValue = -1E+32;
			this.m_editRealControl4.ErrorProviderBuddy = null;
			this.m_editRealControl4.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl4.MaximumLength = 32767;
			this.m_editRealControl4.MaximumValue = -1E+32;
			this.m_editRealControl4.MinimumValue = -1E+32;
			this.m_editRealControl4.Name = "m_editRealControl4";
			// 
			// m_editRealControl5
			// 
			resources.ApplyResources(this.m_editRealControl5, "m_editRealControl5");
			this.m_editRealControl5.DefaultValue = -1E+32;
			this.m_editRealControl5.ErrorProviderBuddy = null;
			this.m_editRealControl5.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl5.MaximumLength = 32767;
			this.m_editRealControl5.MaximumValue = -1E+32;
			this.m_editRealControl5.MinimumValue = -1E+32;
			this.m_editRealControl5.Name = "m_editRealControl5";
			// 
			// m_editRealControl6
			// 
			resources.ApplyResources(this.m_editRealControl6, "m_editRealControl6");
			this.m_editRealControl6.DefaultValue = -1E+32;
			this.m_editRealControl6.ErrorProviderBuddy = null;
			this.m_editRealControl6.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl6.MaximumLength = 32767;
			this.m_editRealControl6.MaximumValue = -1E+32;
			this.m_editRealControl6.MinimumValue = -1E+32;
			this.m_editRealControl6.Name = "m_editRealControl6";
			// 
			// m_editRealControl7
			// 
			resources.ApplyResources(this.m_editRealControl7, "m_editRealControl7");
			this.m_editRealControl7.DefaultValue = -1E+32;
			this.m_editRealControl7.ErrorProviderBuddy = null;
			this.m_editRealControl7.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl7.MaximumLength = 32767;
			this.m_editRealControl7.MaximumValue = -1E+32;
			this.m_editRealControl7.MinimumValue = -1E+32;
			this.m_editRealControl7.Name = "m_editRealControl7";
			// 
			// m_editRealControl8
			// 
			resources.ApplyResources(this.m_editRealControl8, "m_editRealControl8");
			this.m_editRealControl8.DefaultValue = -1E+32;
			this.m_editRealControl8.ErrorProviderBuddy = null;
			this.m_editRealControl8.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl8.MaximumLength = 32767;
			this.m_editRealControl8.MaximumValue = -1E+32;
			this.m_editRealControl8.MinimumValue = -1E+32;
			this.m_editRealControl8.Name = "m_editRealControl8";
			// 
			// m_editRealControl9
			// 
			resources.ApplyResources(this.m_editRealControl9, "m_editRealControl9");
			this.m_editRealControl9.DefaultValue = -1E+32;
			this.m_editRealControl9.ErrorProviderBuddy = null;
			this.m_editRealControl9.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ExtendParent;
			this.m_editRealControl9.MaximumLength = 32767;
			this.m_editRealControl9.MaximumValue = -1E+32;
			this.m_editRealControl9.MinimumValue = -1E+32;
			this.m_editRealControl9.Name = "m_editRealControl9";
			// 
			// m_panelBottom
			// 
			resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
			this.m_panelBottom.Controls.Add(this.btnOK);
			this.m_panelBottom.Controls.Add(this.btnCancel);
			this.m_panelBottom.Name = "m_panelBottom";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// m_labelProjLabel5
			// 
			resources.ApplyResources(this.m_labelProjLabel5, "m_labelProjLabel5");
			this.m_labelProjLabel5.BuddyControl = this.m_editRealControl5;
			this.m_labelProjLabel5.Name = "m_labelProjLabel5";
			// 
			// m_labelProjLabel4
			// 
			resources.ApplyResources(this.m_labelProjLabel4, "m_labelProjLabel4");
			this.m_labelProjLabel4.BuddyControl = this.m_editRealControl4;
			this.m_labelProjLabel4.Name = "m_labelProjLabel4";
			// 
			// m_labelProjLabel3
			// 
			resources.ApplyResources(this.m_labelProjLabel3, "m_labelProjLabel3");
			this.m_labelProjLabel3.BuddyControl = this.m_editRealControl3;
			this.m_labelProjLabel3.Name = "m_labelProjLabel3";
			// 
			// m_labelProjLabel2
			// 
			resources.ApplyResources(this.m_labelProjLabel2, "m_labelProjLabel2");
			this.m_labelProjLabel2.BuddyControl = this.m_editRealControl2;
			this.m_labelProjLabel2.Name = "m_labelProjLabel2";
			// 
			// m_labelProjLabel6
			// 
			resources.ApplyResources(this.m_labelProjLabel6, "m_labelProjLabel6");
			this.m_labelProjLabel6.BuddyControl = this.m_editRealControl6;
			this.m_labelProjLabel6.Name = "m_labelProjLabel6";
			// 
			// m_labelProjLabel7
			// 
			resources.ApplyResources(this.m_labelProjLabel7, "m_labelProjLabel7");
			this.m_labelProjLabel7.BuddyControl = this.m_editRealControl7;
			this.m_labelProjLabel7.Name = "m_labelProjLabel7";
			// 
			// m_labelProjLabel8
			// 
			resources.ApplyResources(this.m_labelProjLabel8, "m_labelProjLabel8");
			this.m_labelProjLabel8.BuddyControl = this.m_editRealControl8;
			this.m_labelProjLabel8.Name = "m_labelProjLabel8";
			// 
			// m_labelProjLabel9
			// 
			resources.ApplyResources(this.m_labelProjLabel9, "m_labelProjLabel9");
			this.m_labelProjLabel9.BuddyControl = this.m_editRealControl9;
			this.m_labelProjLabel9.Name = "m_labelProjLabel9";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.m_editRealControl8);
			this.groupBox1.Controls.Add(this.m_editRealControl7);
			this.groupBox1.Controls.Add(this.m_editRealControl6);
			this.groupBox1.Controls.Add(this.m_editRealControl5);
			this.groupBox1.Controls.Add(this.m_editRealControl4);
			this.groupBox1.Controls.Add(this.m_editRealControl3);
			this.groupBox1.Controls.Add(this.m_editRealControl2);
			this.groupBox1.Controls.Add(this.m_editRealControl9);
			this.groupBox1.Controls.Add(this.m_labelProjLabel9);
			this.groupBox1.Controls.Add(this.m_labelProjLabel8);
			this.groupBox1.Controls.Add(this.m_labelProjLabel7);
			this.groupBox1.Controls.Add(this.m_labelProjLabel6);
			this.groupBox1.Controls.Add(this.m_labelProjLabel5);
			this.groupBox1.Controls.Add(this.m_labelProjLabel4);
			this.groupBox1.Controls.Add(this.m_labelProjLabel3);
			this.groupBox1.Controls.Add(this.m_labelProjLabel2);
			this.groupBox1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaxAzimuthDistanceFromAnchor;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "IPJSET";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			realParameterLAT0.BuddyControl = this.m_editRealControl2;
			realParameterLAT0.DefaultValue = -1E+32;
			realParameterLAT0.HelpDescription = "(none)";
			realParameterLAT0.Name = "REAL2";
			realParameterLON0.BuddyControl = this.m_editRealControl3;
			realParameterLON0.DefaultValue = -1E+32;
			realParameterLON0.HelpDescription = "(none)";
			realParameterLON0.Name = "REAL3";
			realParameter2.BuddyControl = this.m_editRealControl4;
			realParameter2.DefaultValue = -1E+32;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "REAL4";
			realParameter3.BuddyControl = this.m_editRealControl5;
			realParameter3.DefaultValue = -1E+32;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "REAL5";
			realParameter4.BuddyControl = this.m_editRealControl6;
			realParameter4.DefaultValue = -1E+32;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "REAL6";
			realParameter5.BuddyControl = this.m_editRealControl7;
			realParameter5.DefaultValue = -1E+32;
			realParameter5.HelpDescription = "(none)";
			realParameter5.Name = "REAL7";
			realParameter6.BuddyControl = this.m_editRealControl8;
			realParameter6.DefaultValue = -1E+32;
			realParameter6.HelpDescription = "(none)";
			realParameter6.Name = "REAL8";
			realParameter7.BuddyControl = this.m_editRealControl9;
			realParameter7.DefaultValue = -1E+32;
			realParameter7.HelpDescription = "(none)";
			realParameter7.Name = "REAL9";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameterLAT0,
        realParameterLON0,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7};
			stringParameterPROJECTION_TYPE.BuddyControl = this.m_comboBoxControlProjectionMethod;
			stringParameterPROJECTION_TYPE.DefaultValue = "TM";
			stringParameterPROJECTION_TYPE.HelpDescription = "(none)";
			stringParameterPROJECTION_TYPE.Name = "PROEJCTION_TYPE";
			stringParameterMETHOD_NAME.BuddyControl = this.m_editStringNewMethod;
			stringParameterMETHOD_NAME.DefaultValue = "NewMethod";
			stringParameterMETHOD_NAME.HelpDescription = "(none)";
			stringParameterMETHOD_NAME.Name = "METHOD_NAME";
			stringParameterNATUNIT.BuddyControl = this.m_comboBoxControlUnits;
			stringParameterNATUNIT.DefaultValue = "m";
			stringParameterNATUNIT.HelpDescription = "(none)";
			stringParameterNATUNIT.Name = "NATUNIT";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterPROJECTION_TYPE,
        stringParameterMETHOD_NAME,
        stringParameterNATUNIT};
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(labelControlNaturalUnits);
			this.Controls.Add(labelControlMethodName);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_comboBoxControlUnits);
			this.Controls.Add(this.m_editStringNewMethod);
			this.Controls.Add(labelControlProjectionType);
			this.Controls.Add(this.m_panelBottom);
			this.Controls.Add(this.m_comboBoxControlProjectionMethod);
			this.HelpTopicID = "geogxnet.Ixritra_GX_CoordSysWizard_NewPCS";
			this.Name = "NewPCS";
			this.ShowIcon = false;
			this.m_panelBottom.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	};
}
