/*
 * Shows a dialog that displays array-channel data from one database line on a crooked section view
 * of the current map. The data is either gridded (minimum curvature, inverse distance weighting or
 * direct gridding) into a grid file that gridimg1.gx then draws, or drawn straight into the view
 * as a pixel plot. Run calls InitializeForm, which reads the line, the channel lists, the view
 * window and the INI settings into the controls and labels. In interactive mode it then shows the
 * dialog, and on OK it calls Execute. Execute validates again, reads X, Y, depth, data and an
 * optional elevation channel, turns depths into elevations, clips the rows to the view window, and
 * passes distance, elevation and value vectors to the chosen method. Event handlers keep the grid
 * file name, the cell sizes and the elevation labels in step with the selected channels and
 * display method.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Map;
using Ixritra.GX.GridUtils;

namespace Ixritra.GX.CrookedSections
{
	/// <summary>
	/// The form holds native handles that Dispose releases: the three path vectors and the line
	/// list. Its settings come from two INI components. ini, under the group SECTION, holds the
	/// data channel, colour table, colour method, display method, grid file and both cell sizes.
	/// iniCDI, under the group CDI, holds the depth channel, the elevation channel and the
	/// depth-sign flag.
	/// </summary>
	[Translation("core", "GX/CrookedSection")]

   public class DisplayCrookedSectionData : Ixritra.GX.Controls.BaseForm
   {
      private System.ComponentModel.IContainer components;

      // Data Controls
      private Ixritra.GX.Controls.PanelControl m_panelButtons;
      private Ixritra.GX.Controls.ButtonControl m_btnOK;
      private Ixritra.GX.Controls.ButtonControl m_btnCancel;

      // View Info
      private Ixritra.GX.Controls.LabelControl labelControlLineLength;
      private Ixritra.GX.Controls.LabelControl labelControl5;

      // data parameters
      private Ixritra.GX.Controls.GroupBoxControl groupBoxControlData;
      private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDepths;
      private Ixritra.GX.Controls.LabelControl labelControlDepths;
      private Ixritra.GX.Controls.ComboBoxControl comboBoxControlData;
      private Ixritra.GX.Controls.LabelControl m_lblData;
      private Ixritra.GX.Controls.LabelControl labelControlElevation;
      private Ixritra.GX.Controls.ComboBoxControl comboBoxControlElevation;
      /// <summary>
      /// Reads and writes the SECTION group. InitializeForm refreshes the data and display-method
      /// combos from it, and m_btnOK_Click writes the current control values back to disk.
      /// </summary>
      private Ixritra.GX.Controls.INI ini;
      /// <summary>
      /// Reads and writes the CDI group for the depth and elevation combos and the sign check box.
      /// Both InitializeForm and GetDepthAndElevationChannels refresh those combos from it.
      /// </summary>
      private Ixritra.GX.Controls.INI iniCDI;
      /// <summary>
      /// Checked means the depths already count upward. When unchecked, Execute and
      /// UpdateDepthInformation multiply them by -1 before adding any elevation.
      /// </summary>
      private Ixritra.GX.Controls.CheckBoxControl checkBoxControlDepthsSign;
      private Ixritra.GX.Controls.LabelControl labelControlCurrentLine;
      private Ixritra.GX.Controls.LabelControl labelControlLine;
      private CollapsePanelButtonControl collapsePanelButtonControlHorizontalExtents;
      private CollapsePanelControl collapsePanelControlHorizontalExtents;
      private GroupBoxControl groupBoxControlHorizontalExtents;
      private LabelControl labelControlWindowLength;
      private LabelControl labelControlViewExtent;
      private LabelControl labelControlViewBottom;
      private LabelControl labelControlViewTop;
      private LabelControl labelControl2;
      private LabelControl labelControlCurrentView;
      private CollapsePanelButtonControl collapsePanelButtonControlDisplayOptions;
      private LabelControl labelControlDisplayMethod;
      private ComboBoxControl comboBoxControlDisplayMethod;
      private GroupBoxControl groupBoxControlDisplay;
      private CollapsePanelControl collapsePanelControlDisplayOptions;
      private GroupBoxControl groupBoxControlDisplayOptions;
      private LabelControl labelControlMethod;
      private ComboBoxControl comboBoxControlColourMethod;
      private FileEditControl fileEditControlColourTable;
      private LabelControl m_lblColourTable;
      private LabelControl labelControlGrid;
      private FileEditControl fileEditControlGrid;
      private LabelControl labelControlCellSizeZ;
      private EditRealControl editRealControlCellSizeZ;
      private LabelControl labelControlCellSizeX;
      private EditRealControl editRealControlCellSizeX;
      private ButtonControl btnAdvanced;
      private LabelControl labelControlEndPoint;
      private LabelControl labelControlStartPoint;
      private CollapsePanelControl collapsePanelControlVerticalExtents;
      private GroupBoxControl groupBoxControlVerticalExtents;
      private LabelControl labelControlBottomElevation;
      private LabelControl labelControlTopElevation;
      private LabelControl labelControlExtent;
      private LabelControl labelControlExt;
      private CollapsePanelButtonControl collapsePanelButtonControlVerticalExtents;

      // misc controls and info
      protected Ixritra.Desktop.GXNet.CEDB hEDB;
      /// <summary>
      /// Locked database that every channel read in this class goes through. It is null until
      /// InitializeForm locks it, so no handler that reads channels can do useful work before then.
      /// </summary>
      protected GeoEngine.Core.GXNet.CDB hDB = null;
      protected string currentDatabase = String.Empty;
      protected string currentLine = String.Empty;
      /// <summary>
      /// Stays -1 until InitializeForm sets it. In interactive mode it comes from the editor's
      /// current line; in script mode it is found by name from the SECTION.LINE parameter.
      /// </summary>
      protected int currentLineSymb = -1;
      protected string currentView = String.Empty;

      /// <summary>
      /// Database and line recorded in the view's registry, read by GetCrookedSectionWindowInfo.
      /// When a value is empty, the matching mismatch warning in InitializeForm is skipped.
      /// </summary>
      protected string sourceDB = String.Empty;
      protected string sourceLine = String.Empty;
      /// <summary>
      /// Start and end of the view window as distances along the line, read from the view registry.
      /// -1.0E+32 means not read. Execute widens an unset end so that no row is clipped on that
      /// side.
      /// </summary>
      protected double sectionStart = -1.0E+32;
      protected double sectionEnd = -1.0E+32;
      /// <summary>
      /// Total path length in line-distance units, rounded to one decimal and shown in
      /// labelControlLineLength.
      /// </summary>
      protected double sectionFullLength = -1.0E+32;

      /// <summary>
      /// Spread of the data channel for the current line. GetDataRange fills it just before the
      /// minimum-curvature options dialog opens.
      /// </summary>
      protected double dataRange = -1.0E+32;

      /// <summary>
      /// Elevation range of the converted depths, padded by half a cell at each end and rounded
      /// outward to whole units. UpdateDepthInformation recomputes it, and SetElevationLabels shows
      /// it.
      /// </summary>
      private double dataMinElevation = -1.0E+32;
      private double dataMaxElevation = -1.0E+32;
      private double dataElevationExtent = -1.0E+32;

      /// <summary>
      /// Top and bottom elevations from the view registry; they are used only for the view-extent
      /// labels.
      /// </summary>
      protected double sectionTop = -1.0E+32;
      protected double sectionBottom = -1.0E+32;
      /// <summary>
      /// Written only by the two elevation button handlers, which copy the computed data maximum or
      /// minimum into them.
      /// </summary>
      private double topElevation = -1.0E+32;
      private double bottomElevation = -1.0E+32;

      /// <summary>
      /// X, Y and cumulative distance along the current line, with rows that had dummies removed.
      /// InitializeForm creates them before GetLinePath fills them, and the default cell-size
      /// methods read VVxs afterwards. Dispose releases them.
      /// </summary>
      protected GeoEngine.Core.GXNet.CVV VVx = null;
      protected GeoEngine.Core.GXNet.CVV VVy = null;
      protected GeoEngine.Core.GXNet.CVV VVxs = null;

      /// <summary>
      /// Grid path remembered when a non-gridding method clears the grid control.
      /// ModifyGridNameBasedOnMethod restores it when a gridding method is chosen again.
      /// </summary>
      private string savedGridName = String.Empty;

      /// <summary>
      /// Starts true so combo and check box events raised while InitializeForm loads the channel
      /// lists do not trigger depth calculations. It is cleared once the channel lists are in
      /// place.
      /// </summary>
      private bool suspendDepthCalculations = true;  // avoid extra calls
      /// <summary>
      /// Starts true so the display-method events raised while its items are added and refreshed
      /// from INI do not rename the grid file. It is cleared just before the first explicit update.
      /// </summary>
      private bool suspendDisplayMethodUpdates = true;  // avoid extra calls

      /// <summary>
      /// True only after UpdateDepthInformation has finished a full range calculation.
      /// SetElevationLabels leaves the labels unchanged while it is false.
      /// </summary>
      private bool haveDepthInfo = false;

      /// <summary>
      /// All line names in the database, kept for the form's lifetime. ModifyGridNameBasedOnMethod
      /// uses it to recognise grid names that were built from a line name.
      /// </summary>
      GeoEngine.Core.GXNet.CLST lineLST = null;


      // -----------------------------------------------
      // Class constructor
      // -----------------------------------------------
		public DisplayCrookedSectionData()
		{
			// Both constructors only build the controls. Nothing is read from the database or map
			// until Run calls InitializeForm.
			InitializeComponent();
		}

		public DisplayCrookedSectionData (System.IntPtr pGeo) : base (pGeo)
		{
			InitializeComponent();
		}

      // -----------------------------------------------
      // Class Destructor
      // -----------------------------------------------
      protected override void Dispose(bool disposing)
      {
         // The native vectors and the line list are released whether or not disposing is true,
         // because they are created in InitializeForm and are not held by the components
         // container.
         if (VVx != null)
         {
            VVx.Dispose();
         }
         if (VVy != null)
         {
            VVy.Dispose();
         }
         if (VVxs != null)
         {
            VVxs.Dispose();
         }

         if (lineLST != null)
         {
            lineLST.Dispose();
         }


         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
		}
      // -----------------------------------------------


      // -----------------------------------------------
      // Initialize the form and controls
      // -----------------------------------------------
      protected override void InitializeForm()
      {
         // Growth for translated text starts before any text changes, and the finally block ends
         // it, so the form can resize correctly even when initialisation aborts part way.
         base.StartGrowFormDuringTranslation();
         base.TranslateControls();

         // Loads control values from the INI groups. Lists filled later are refreshed from INI
         // again, because a combo's stored choice can only be applied once its items exist.
         base.InitializeForm(); // assigns data sources, etc. from ini file

         // These lists are local to InitializeForm and are disposed in the finally block. ViewLST
         // is assigned only when the current view is not already crooked.
         GeoEngine.Core.GXNet.CLST DepthLST = null;
         GeoEngine.Core.GXNet.CLST DataLST = null;
         GeoEngine.Core.GXNet.CLST ViewLST = null;

         try
         {
            // Get the current database
            this.hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

            // The database name is compared later with the database stored in the section view.
            hEDB.IGetName(ref this.currentDatabase);

            // In interactive mode the line comes from the editor's current selection. In script
            // mode it is read from SECTION.LINE further down.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
                hEDB.IGetCurLine(ref this.currentLine);
                currentLineSymb = hEDB.GetCurLineSymb();
            }

            // The lock obtained here serves every later read through hDB, including the event
            // handlers.
            hDB = hEDB.Lock();



            // get list of lines in the database
            lineLST = GeoEngine.Core.GXNet.CLST.Create(84);
            hDB.LineLST(lineLST);

            // Script mode needs the line named explicitly, because there is no editor selection.
            // An empty SECTION.LINE aborts before any channel is read.
            if(GeoEngine.Core.GXNet.CSYS.iInteractive()==0)
            {
                GeoEngine.Core.GXNet.CSYS.GtString("SECTION", "LINE", ref this.currentLine);
                if(string.IsNullOrEmpty(currentLine))
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(this._("the SECTION.LINE parameter must be defined when running in script mode."));
                }
                currentLineSymb = hDB.FindSymb(this.currentLine,1);
            }


            //
            // Initialize the current line
            // and associated information
            //
            this.labelControlCurrentLine.Text = this.currentLine;



            // Get the list of channels in the database
            DataLST = GeoEngine.Core.GXNet.CLST.Create(128);
            hDB.ArrayLST(DataLST);
            DepthLST = GeoEngine.Core.GXNet.CLST.Create(128);
            hDB.SymbLST(DepthLST, (int)GeoEngine.Core.GXNet.EDB_SYMB_TYPE.DB_SYMB_CHAN);

            // Depths and data must come from two different array channels, so fewer than two array
            // channels aborts before the dialog is shown.
            if (DataLST.iSize() < 2)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._(
                          "At least two array channels, one for depths/elevations, and one for data, are required in the database."));
            }

            // A blank first entry makes "no elevation channel" selectable. Execute and
            // UpdateDepthInformation treat a blank name as having no elevation and use the depths
            // alone.
            DepthLST.InsertItem(0, "", "");


            //
            // Initialize controls from the ini file
            //
            this.comboBoxControlData.Init(DataLST, 0);
            this.comboBoxControlDepths.Init(DataLST, 0);
            this.comboBoxControlElevation.Init(DepthLST, 0);
            ini.RefreshControl(this.comboBoxControlData);
            iniCDI.RefreshControl(this.comboBoxControlDepths);
            iniCDI.RefreshControl(this.comboBoxControlElevation);

            Ixritra.Desktop.GXNet.CEMAP Map = Ixritra.Desktop.GXNet.CEMAP.Current();

            // if running Ixritra Desktop, make sure we have a crooked section view
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
               // When the current view is not crooked, the map's crooked views decide the path.
               // None aborts, exactly one becomes current without asking, and more than one opens
               // a selection dialog. isCurrentSectionCrooked has already set currentView when it
               // returns true.
               if (!isCurrentSectionCrooked(Map))
               {
                  ViewLST = GetCrookedSectionViewLST(Map);
                  if ((ViewLST == null) || (ViewLST.iSize() == 0))
                  {
                     string strError =
                        this._("the current map does not contain a crooked section view.\r\nTo create and display data to a new crooked section view,\r\nplease select the \"Display Data on Crooked Section\" menu item.");
                     GeoEngine.Core.GXNet.CSYS.Abort(strError);
                  }
                  else if (ViewLST.iSize() == 1)
                  {
                     // With a single crooked view, its name becomes currentView and the map
                     // switches to it, so GetCrookedSectionWindowInfo and Execute see the same
                     // view.
                     ViewLST.GtItem(0, 0, ref this.currentView);
                     Map.iChangeCurrentView(currentView);
                  }
                  else
                  {
                     // more than one section view on the map
                     // so select one to use for initialization...
                     SelectCrookedSectionView(Map, ViewLST);
                  }
               }

               // This needs currentView to be set by one of the branches above, because it opens
               // that view to read the window and source information.
               this.GetCrookedSectionWindowInfo();


               // Only file names are compared. A database with the same name in another folder
               // therefore raises no warning.
               string strSourceDBfile = Path.GetFileName(sourceDB);
               string strcurrentDatabasefile = Path.GetFileName(this.currentDatabase);

               // The line check sits in an else-if, so at most one warning is shown. When the
               // database differs, a different line is not reported.
               if (!string.IsNullOrEmpty(strSourceDBfile) && (!strSourceDBfile.Equals(strcurrentDatabasefile)))
               {
                  string strMsg = String.Format(this._("The original database for the current crooked section view:\r\n" +
                                                       "\r\n" +
                                                       "  {0}\r\n" +
                                                       "\r\n" +
                                                       "does not match the current database:\r\n" +
                                                       "\r\n" +
                                                       "  {1}\r\n" +
                                                       "\r\n" +
                                                       "Do you wish to continue?") , strSourceDBfile, strcurrentDatabasefile);
                  if (MessageBox.Show(strMsg, this._("Display Crooked Section Data"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                      DialogResult.Cancel)
                  {
                     // Choosing Cancel ends the run through CSYS.Cancel instead of returning to
                     // the dialog.
                     GeoEngine.Core.GXNet.CSYS.Cancel();
                  }
               }
               else if (!string.IsNullOrEmpty(sourceLine) && (!sourceLine.Equals(this.currentLine)))
               {
                  string strMsg = String.Format(this._("The original line for the current crooked section view:\r\n" +
                                                       "\r\n" +
                                                       "  {0}\r\n" +
                                                       "\r\n" +
                                                       "does not match the current line:\r\n" +
                                                       "\r\n" +
                                                       "  {1}\r\n" +
                                                       "\r\n" +
                                                       "Do you wish to continue?"), sourceLine, this.currentLine);
                  if (MessageBox.Show(strMsg, this._("Display Crooked Section Data"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                      DialogResult.Cancel)
                  {
                     GeoEngine.Core.GXNet.CSYS.Cancel();
                  }

               }
            }
            else
            {
               // Script mode takes the view name from SECTION.VIEW. It is checked for being
               // crooked only later, in Execute.
               GeoEngine.Core.GXNet.CSYS.GtString("SECTION", "VIEW", ref this.currentView);

            }

            // The order matters. The depth and elevation lists are loaded and refreshed first,
            // then depth calculations are enabled, computed once, and shown. Enabling them earlier
            // would compute with half-loaded combos.
            GetDepthAndElevationChannels();

            this.suspendDepthCalculations = false;

            UpdateDepthInformation();

            SetElevationLabels();

            // The item values added here are the keys that the rest of the class compares against.
            // Display names are translated, but the values are not.
            this.comboBoxControlDisplayMethod.AddItem(this._("minimum curvature gridding"), "MINCURV_GRIDDING");
            this.comboBoxControlDisplayMethod.AddItem(this._("inverse distance weighting"), "IDW_GRIDDING");
            this.comboBoxControlDisplayMethod.AddItem(this._("direct gridding"), "DIRECT_GRIDDING");
            this.comboBoxControlDisplayMethod.AddItem(this._("pixel plot"), "PIXEL_PLOT");
            this.ini.RefreshControl(this.comboBoxControlDisplayMethod);


            // Updates are enabled only after the INI refresh. The two calls that follow then apply
            // the stored method once, setting control states and the grid file name.
            suspendDisplayMethodUpdates = false;
            EnableGridControls();
            ModifyGridNameBasedOnMethod();

            HideNonGridDisplayGridFileName();


            //
            // Create X, Y and distance VV's
            //
            VVx = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            VVy = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            VVxs = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);

            GetLinePath();
            // The last cumulative distance is the path length. For example, 1234.56 is shown as
            // 1234.6.
            sectionFullLength = Math.Round(GetLineLength(), 1);
            this.labelControlLineLength.Text = EditRealControl.FormatDouble(sectionFullLength);

            // Initialize display controls
            InitializeDisplayControls();
         }
         finally
         {
            // release resources
            if (DepthLST != null)
            {
               DepthLST.Dispose();
            }
            if (DataLST != null)
            {
               DataLST.Dispose();
            }
            if (ViewLST != null)
            {
               ViewLST.Dispose();
            }
            EndGrowFormDuringTranslation();
         }
      }

      /// <summary>
      /// Builds the grid name from the current line plus a suffix for the gridding method, then
      /// sets the extension. For line L10 with minimum curvature the name is "L10_MC" with the grid
      /// extension; a pixel plot adds no suffix.
      /// </summary>
      private string CreateDefaultGridFileName()
      {
         string strGridName = this.currentLine;
         string strDisplayMethod = this.comboBoxControlDisplayMethod.strGetValue();

         if (strDisplayMethod.Equals("MINCURV_GRIDDING"))
         {
            strGridName = String.Format("{0}_MC", strGridName);
         }
         else if (strDisplayMethod.Equals("IDW_GRIDDING"))
         {
            strGridName = String.Format("{0}_IDW", strGridName);
         }
         else if (strDisplayMethod.Equals("DIRECT_GRIDDING"))
         {
            strGridName = String.Format("{0}_DG", strGridName);
         }

         // Path.ChangeExtension adds the extension when the name has none, or replaces whatever
         // follows the last dot.
         return Path.ChangeExtension(strGridName, TranslateForm._n("grd"));
      }




      // -----------------------------------------------
      // Validate the Input
      // -----------------------------------------------
      public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
      {
         // Runs the base validation first and checks this form's rules only when it passes. Each
         // error is appended to strINIError and, when requested, marked on its control.
         bool bError = false;

         if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
         {
            bError = true;
         }

         if (!bError)
         {
            double XCellSize = editRealControlCellSizeX.dGetValue();

            // An unset X cell size is acceptable as long as a default can be computed.
            // DefaultCellSize(null) combines the X and Z defaults, and the result is not written
            // back to the control.
            if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               XCellSize = DefaultCellSize(null);
            }

            if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               bError = true;
               string strErrMssg = _("Unable to calculate a default cell size for plotting. Please provide a value.");
               if (bUseErrorProvider)
                  base.ControlErrorProvider.SetError(this.editRealControlCellSizeX, strErrMssg);

               strINIError += editRealControlCellSizeX.FormatINIErrorString(strErrMssg);
            }
         }
         if (!bError)
         {
            string strDisplayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

            // The channel-length checks apply to every display method that uses the channels; only
            // NONE skips them.
            if (!strDisplayMethod.Equals("NONE"))
            {
               int DataChanLength = iGetChannelLength(this.comboBoxControlData.strGetName());
               int DepthChanLength = iGetChannelLength(this.comboBoxControlDepths.strGetName());

               // A missing channel and an empty one both give a length of 0 from
               // iGetChannelLength, so both produce the same "no data" message.
               if (DataChanLength == 0)
               {
                  bError = true;
                  string strErrMssg = _("There is no data in the Data channel.");
                  if (bUseErrorProvider)
                     base.ControlErrorProvider.SetError(this.comboBoxControlData, strErrMssg);

                  strINIError += this.comboBoxControlData.FormatINIErrorString(strErrMssg);
               }

               if (DepthChanLength == 0)
               {
                  bError = true;
                  string strErrMssg = _("There is no data in the Depth channel.");
                  if (bUseErrorProvider)
                     base.ControlErrorProvider.SetError(this.comboBoxControlDepths, strErrMssg);

                  strINIError += this.comboBoxControlDepths.FormatINIErrorString(strErrMssg);
               }


               // Reached with bError still false only when both lengths are non-zero, so the
               // length mismatch is reported only when both channels hold data.
               if ((!bError) && (DepthChanLength != DataChanLength))
               {
                  bError = true;
                  string strErrMssg = _("The Data channel and Depth channel have different data lengths.");
                  if (bUseErrorProvider)
                     base.ControlErrorProvider.SetError(this.comboBoxControlDepths, strErrMssg);

                  strINIError += this.comboBoxControlDepths.FormatINIErrorString(strErrMssg);
               }
            }
         }

         return !bError;
      }

      // -----------------------------------------------
      private int iGetChannelLength(string channel)
      {
         // Returns the number of rows the named channel holds on the current line, or 0 when the
         // channel is not found. The channel is locked only for the length query.
         int DCh = hDB.FindChan(channel);
         if (DCh == -1)
         {
            return 0;
         }

         hDB.LockSymb(DCh, 0, -1);
         int Len = hDB.iGetChannelLength(this.currentLineSymb, DCh);
         hDB.UnLockSymb(DCh);

         return Len;
      }
      // -----------------------------------------------




      // -----------------------------------------------
      // The wrapper run function that initializes, shows the dialog then
      // displays the data; aborts when problems with any of the above occur
      // -----------------------------------------------
      [CGXAttribute("")]
      public void Run()
      {

         // ReturnResult starts as OK, so in script mode, where no dialog is shown, Execute runs
         // straight after initialisation.
         DialogResult ReturnResult = DialogResult.OK;
         try
         {
            // Build the controls from the ini settings
            InitializeForm();

            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
               ReturnResult = ShowDialog();
            }
         }
         catch (ApplicationException Ex)
         {
            // An ApplicationException with an empty message is treated as a quiet cancel and skips
            // Execute. Any other exception aborts with a failure message built from its text.
            if (Ex.Message.Length > 0)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(Ex.Message);
            }
            else
            {
               ReturnResult = System.Windows.Forms.DialogResult.Cancel;
            }
         }
         catch (Exception Ex)
         {
            GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(Ex.Message));
         }

         // The user has closed the form by pressing OK
         if (ReturnResult == DialogResult.OK)
         {
            try
            {
               Execute();
            }
            catch (Exception Ex)
            {
               // Errors from Execute abort with their message. An exception with an empty message
               // is swallowed and the run simply ends.
               if (Ex.Message.Length > 0)
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(Ex.Message);
               }
            }
         }
      }

      // -----------------------------------------------
      private void Execute()
      {
         // Validation runs again here because script mode never passes through the OK handler.
         // Failures abort with the combined error text.
         string strError = String.Empty;
         if (!bValidateDialog(ref strError, false))
         {
            GeoEngine.Core.GXNet.CSYS.Abort(strError);
         }

         string strCurView = "";
         string strDBName = "";
         string strDBFile = "";
         int XSymb = -1;
         int YSymb = -1;

         int DepthChan = -1;
         int DataChan = -1;
         int ElevationChan = -1;

         GeoEngine.Core.GXNet.CVV Zin = null;
         GeoEngine.Core.GXNet.CVA Depthsin = null;
         GeoEngine.Core.GXNet.CVA Datain = null;

         GeoEngine.Core.GXNet.CVV Xvv = null;
         GeoEngine.Core.GXNet.CVV Yvv = null;
         GeoEngine.Core.GXNet.CVV Finalvv = null;

         GeoEngine.Core.GXNet.CVV Temp1vv = null;
         GeoEngine.Core.GXNet.CVV Temp2vv = null;
         GeoEngine.Core.GXNet.CVV Tempvv = null;


         GeoEngine.Core.GXNet.CVV Depthsvv = null;

         Ixritra.Desktop.GXNet.CEMAP EMap = null;
         GeoEngine.Core.GXNet.CMAP Map = null;
         GeoEngine.Core.GXNet.CMVIEW MVIEW = null;
         GeoEngine.Core.GXNet.CITR itr = null;
         GeoEngine.Core.GXNet.CPG GridGrid = null;
         GeoEngine.Core.GXNet.CIMG ImageGrid = null;
         GeoEngine.Core.GXNet.CIPJ DataIPJ = null;

         try
         {
            string DepthsName = this.comboBoxControlDepths.strGetName();
            string DataName = this.comboBoxControlData.strGetName();
            string ElevationName = this.comboBoxControlElevation.strGetName();

            string DisplayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();
            string GridFile = this.fileEditControlGrid.strFilePath();
            bool SignUp = this.checkBoxControlDepthsSign.Checked;

            //
            // Get the section view
            //
            EMap = Ixritra.Desktop.GXNet.CEMAP.Current();
            // Interactive runs use the map's current view, and script runs use SECTION.VIEW.
            // Either way the view must be crooked, or the run aborts.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
               EMap.IGetCurrentView(ref strCurView);
            }
            else
            {
               GeoEngine.Core.GXNet.CSYS.GtString("SECTION", "VIEW", ref strCurView);
            }

            if (!isSectionCrooked(EMap, strCurView))
            {
               string strViewError = String.Format(this._("\"{0}\" is not a crooked section view."), strCurView);
               GeoEngine.Core.GXNet.CSYS.Abort(strViewError);
            }

            // A blank elevation name, which the first combo entry allows, turns off every
            // elevation step below.
            bool hasElevation = true;
            if (ElevationName.Length == 0)
            {
               hasElevation = false;
            }

            //
            // Find and lock the channels
            //
            DepthChan = hDB.FindChan(DepthsName);
            DataChan = hDB.FindChan(DataName);
            if (DepthChan == -1)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(String.Format(this._("The specified depth channel \"{0}\" was not found in the current database."), DepthsName));
            }
            if (DataChan == -1)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(String.Format(this._("The specified data channel \"{0}\" was not found in the current database."), DataName));
            }
            hDB.LockSymb(DepthChan, 0, -1);
            hDB.LockSymb(DataChan, 0, -1);

            if (hasElevation)
            {
               ElevationChan = hDB.FindChan(ElevationName);
               if (ElevationChan == -1)
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(this._("The specified elevation channel was not found in the current database."));
               }
               hDB.LockSymb(ElevationChan, 0, -1);
            }

            // Depth and data must have the same number of columns per row, because each depth
            // value gives the elevation of the data value at the same position.
            int NumCols = hDB.iGetChanArraySize(DepthChan);
            if (hDB.iGetChanArraySize(DataChan) != NumCols)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("The depth and data channels do not have the same number of items (columns) per row."));
            }

            // The database's current X and Y channels give the path of the line. Both are needed
            // to compute distances along it.
            XSymb = hDB.GetXYZChanSymb(0);
            YSymb = hDB.GetXYZChanSymb(1);
            if (XSymb == -1)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("The current X channel was not found in the current database."));
            }
            if (YSymb == -1)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("The current Y channel was not found in the current database."));
            }
            hDB.LockSymb(XSymb, 0, -1);
            hDB.LockSymb(YSymb, 0, -1);

            hDB.IGetName(0, ref strDBName);
            GeoEngine.Core.GXNet.CSTR.IFileNamePart(strDBName, ref strDBFile, 0);

            // The projection of the X channel is later turned into a crooked-section projection
            // and attached to the grid, so the grid lines up with the view.
            DataIPJ = GeoEngine.Core.GXNet.CIPJ.Create();
            hDB.GetIPJ(XSymb, DataIPJ);

            Xvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Yvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Temp1vv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Depthsin = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, NumCols);
            Datain = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, NumCols);
            Zin = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Tempvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Finalvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Temp2vv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Depthsvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);

            // The progress text names the line and says whether it is being gridded or displayed,
            // according to the method key.
            GeoEngine.Core.GXNet.CSYS.Progress(1);
            string ProgressString = "";
            if (DisplayMethod.Contains("GRIDDING"))
            {
               ProgressString = string.Format(this._("Gridding line {0}"), this.currentLine);
            }
            else
            {
               ProgressString = string.Format(this._("Displaying line {0}"), this.currentLine);
            }
            GeoEngine.Core.GXNet.CSYS.ProgName(ProgressString, 0);
            hDB.GetChanVV(this.currentLineSymb, XSymb, Xvv);
            hDB.GetChanVV(this.currentLineSymb, YSymb, Yvv);
            hDB.GetChanVA(this.currentLineSymb, DepthChan, Depthsin);
            hDB.GetChanVA(this.currentLineSymb, DataChan, Datain);
            if (hasElevation)
            {
               hDB.GetChanVV(this.currentLineSymb, ElevationChan, Zin);
            }


            //
            //make sure all the vvs are the same size - needed for later calculations
            //
            int Len = Xvv.iLength();
            if ((Yvv.iLength() != Len) || (Depthsin.iLen() != Len) || (Datain.iLen() != Len))
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("Error: Different data lengths found for X, Y, Depth or Data."));
            }

            if (hasElevation && (Zin.iLength() != Len))
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("Error: Different data lengths found for Data and Elevation."));
            }

            
            //
            // Get fid info
            //
            double XF0 = hDB.rGetFidStart(this.currentLineSymb, XSymb);
            double XFI = hDB.rGetFidIncr(this.currentLineSymb, XSymb);
            if (XF0 == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               XF0 = 0.0;
            }

            if (XFI == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               XFI = 1.0;
            }

            double YF0 = hDB.rGetFidStart(this.currentLineSymb, YSymb);
            double YFI = hDB.rGetFidIncr(this.currentLineSymb, YSymb);
            if (YF0 == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               YF0 = 0.0;
            }

            if (YFI == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               YFI = 1.0;
            }

            double DepthF0 = hDB.rGetFidStart(this.currentLineSymb, DepthChan);
            double DepthFI = hDB.rGetFidIncr(this.currentLineSymb, DepthChan);
            if (DepthF0 == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               DepthF0 = 0.0;
            }

            if (DepthFI == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               DepthFI = 1.0;
            }

            double DataF0 = hDB.rGetFidStart(this.currentLineSymb, DataChan);
            double DataFI = hDB.rGetFidIncr(this.currentLineSymb, DataChan);
            if (DataF0 == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               DataF0 = 0.0;
            }

            if (DataFI == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               DataFI = 1.0;
            }


            if (XF0 != YF0 || XF0 != DepthF0 || XF0 != DataF0)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("Unable to grid data with differing fiducial start or increments."));
            }

            if (XFI != YFI || XFI != DepthFI || XFI != DataFI)
            {
               GeoEngine.Core.GXNet.CSYS.Abort(this._("Unable to grid data with differing fiducial start or increments."));
            }


            // An elevation channel must share the X fiducials too. Without an elevation channel
            // these values stay 0 and are never checked.
            double ZF0 = 0.0, ZFI = 0.0;
            if (hasElevation)
            {
               ZF0 = hDB.rGetFidStart(this.currentLineSymb, ElevationChan);
               ZFI = hDB.rGetFidIncr(this.currentLineSymb, ElevationChan);
               if (ZF0 == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
               {
                  ZF0 = 0.0;
               }

               if (ZFI == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
               {
                  ZFI = 1.0;
               }

               if ((XF0 != ZF0) || (XFI != ZFI))
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(this._("Unable to grid data with differing fiducial start or increments."));
               }
            }

            //
            // Convert the depths to elevations if we need to
            // Negative elevations are considered down, so if the depths have the
            // opposite sense, we do need to negate the depths and add them to
            // the elevations
            //
            if (hasElevation)
            {
               // The elevations are added to the depths, and the sign flag tells the call which
               // way the depths point. Without elevations, unchecked depths are multiplied by -1;
               // for example, a depth of 50 becomes -50.
               Depthsin.AddElevationsVVToDepths(Zin, ((SignUp) ? 1 : 0));
            }
            else
            {
               if (!SignUp)
               {
                  Depthsin.Trans(0.0, -1.0);
               }
            }

            //
            // Get rid of the data outside the window range
            //
            Ixritra.Desktop.GXNet.CVVU.Distance(Xvv, Yvv, Tempvv, XF0, XFI, XF0, XFI);
            // An unset window end is widened before the range call, so no row is clipped on that
            // side.
            if (sectionStart == -1.0E+32)
            {
               sectionStart = -9.0E+31;
            }
                    
            if (sectionEnd == -1.0E+32)
            {
               sectionEnd = 1.0E+32;
            }

            // Distances outside sectionStart to sectionEnd are made dummy, so the rows outside the
            // view window can be found and dropped.
            Ixritra.Desktop.GXNet.CVVU.DummyRange(Tempvv, sectionStart, sectionEnd, 0, 1);

            // First and Last mark the run of rows kept for the window. When they already span the
            // whole vector, nothing is trimmed.
            int First = Ixritra.Desktop.GXNet.CVVU.iFindDummy(Tempvv, 0, 1, 0, -1);
            int Last = Ixritra.Desktop.GXNet.CVVU.iFindDummy(Tempvv, 1, 1, 0, -1);

            // Rows First to Last are copied to the front and the arrays are shortened. For
            // example, with 100 rows, First 10 and Last 79, rows 10–79 become rows 0–69 and the
            // length becomes 70. RemoveDummy3 shortens the distance, X and Y vectors to match.
            if ((First != 0) || (Last != (Tempvv.iLength() - 1)))
            {
               int Len1 = Last - First + 1;
               Datain.Copy2(0, 0, Datain, First, 0, Len1, Datain.iCol());
               Depthsin.Copy2(0, 0, Depthsin, First, 0, Len1, Datain.iCol());
               Datain.SetLn(Len1);
               Depthsin.SetLn(Len1);
               Ixritra.Desktop.GXNet.CVVU.RemoveDummy3(Tempvv, Xvv, Yvv);
            }


            // Any dummy left in the distances after DummyRepeat causes the matching rows to be
            // pruned from data, depths, X and Y, so all five stay the same length.
            Ixritra.Desktop.GXNet.CVVU.DummyRepeat(Tempvv, 0);
            if (Tempvv.iCountDummies(0, -1) > 0)
            {
               Ixritra.Desktop.GXNet.CVAU.Prune(Datain, Tempvv, 0);
               Ixritra.Desktop.GXNet.CVAU.Prune(Depthsin, Tempvv, 0);
               Ixritra.Desktop.GXNet.CVVU.Prune(Xvv, Tempvv, 0);
               Ixritra.Desktop.GXNet.CVVU.Prune(Yvv, Tempvv, 0);
               Ixritra.Desktop.GXNet.CVVU.RemoveDummy(Tempvv);
            }

            // The clipped distances and the X and Y path define the crooked-section projection
            // used for the output grid.
            DataIPJ.SetCrookedSectionView(Tempvv, Xvv, Yvv, 0);

            // Finalvv gives every array element its row's distance. Each row adds NumCols copies,
            // so 3 rows of 4 columns give 12 entries, and the first 4 all hold row 0's distance.
            // This matches the order of GetFullVV on the depth and data arrays.
            Finalvv.SetLen(0);
            Temp2vv.SetLen(NumCols);

            Len = Depthsin.iLen();
            for (int R = 0; R <= Len - 1; ++R)
            {
               Temp2vv.FillReal(Tempvv.rGetReal(R));
               Finalvv.Append(Temp2vv);
            }


            //
            //Now that we have the depths, which of course may just be elevations, if all
            //of the channels are identical, we can go ahead and grid/pixel the data
            //
            if (DisplayMethod.Equals("MINCURV_GRIDDING") || DisplayMethod.Equals("IDW_GRIDDING") || DisplayMethod.Equals("DIRECT_GRIDDING"))
            {
               // The two-dimensional depth and data arrays are flattened so that they line up
               // element by element with Finalvv.
               GeoEngine.Core.GXNet.CVV Tdepths = Depthsin.GetFullVV();
               GeoEngine.Core.GXNet.CVV Tdatain = Datain.GetFullVV();

               if (Tdepths.iCountDummies(0, -1) == Tdepths.iLength())
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(this._("The depth data are all dummies"));
               }
               if (Tdatain.iCountDummies(0, -1) == Tdatain.iLength())
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(this._("The data are all dummies"));
               }

               
               // Entries are removed so that distance, elevation and value stay aligned once
               // dummies are gone. If nothing is left afterwards, the run aborts.
               Ixritra.Desktop.GXNet.CVVU.RemoveDummy3(Finalvv, Tdepths, Tdatain);

               int count = Tdepths.iLength();
               if (count == 0)
               {
                  GeoEngine.Core.GXNet.CSYS.Abort(this._("There is no data where either the depth or data is not dummy."));
               }

               if (DisplayMethod.Equals("DIRECT_GRIDDING") || DisplayMethod.Equals("IDW_GRIDDING"))
               {
                  // Direct and inverse-distance gridding fall back to the X default alone for an
                  // unset X cell size. An unset Z size falls back to the depth default, and then
                  // to the X size.
                  double XCellSize = this.editRealControlCellSizeX.dGetValue();

                  if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     XCellSize = DefaultCellSizeX();
                  }

                  if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     GeoEngine.Core.GXNet.CSYS.Abort(this._("Unable to calculate a default cell size for the gridding process."));
                  }

                  double ZCellSize = this.editRealControlCellSizeZ.dGetValue();

                  if (ZCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     ZCellSize = DefaultCellSizeZ(null);
                  }

                  if (ZCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     ZCellSize = XCellSize;
                  }

                  double XMin = -1.0E+32;
                  double XMax = -1.0E+32;
                  double ZMin = -1.0E+32;
                  double ZMax = -1.0E+32;

                  Finalvv.RangeDouble(ref XMin, ref XMax);
                  Tdepths.RangeDouble(ref ZMin, ref ZMax);

                  // The grid covers the data range in whole cells plus one. For example, distances
                  // from 0 to 1000 with a 25 cell give floor(40) + 1 = 41 columns; elevations are
                  // handled the same way with the Z cell size.
                  int NCols = (int)Math.Floor((XMax - XMin) / XCellSize) + 1;
                  int NRows = (int)Math.Floor((ZMax - ZMin) / ZCellSize) + 1;

                  GridGrid = GeoEngine.Core.GXNet.CPG.Create(NRows, NCols, 5);

                  if (DisplayMethod.Equals("IDW_GRIDDING"))
                  {
                     // The weighting settings come from a new IDWGriddingAdvancedOptions, the same
                     // class the Advanced button opens. The origin and cell sizes come from the
                     // data range computed above.
                     using (GeoEngine.Core.GXNet.CREG REG = GeoEngine.Core.GXNet.CREG.Create(32))
                     {
                        double weightPower, weightSlope, searchRadius, blankingDistance;
                        
                        IDWGriddingAdvancedOptions options = new IDWGriddingAdvancedOptions();
                        options.GetWeightingParameters(out weightPower, out weightSlope, out searchRadius, out blankingDistance);

                        REG.SetReal("X0", XMin);
                        REG.SetReal("Y0", ZMin);
                        REG.SetReal("DX", XCellSize);
                        REG.SetReal("DY", ZCellSize);
                        REG.SetReal("WT_POWER", weightPower);
                        REG.SetReal("WT_SLOPE", weightSlope);
                        REG.SetReal("SEARCH_RADIUS", searchRadius);
                        REG.SetReal("BLANKING_DISTANCE", blankingDistance);
                        REG.SetInt("LOG", 0);

                        Ixritra.Desktop.GXNet.CPGU.IDWGriddingVV(GridGrid, Finalvv, Tdepths, Tdatain, REG);
                     }
                  }
                  else if (DisplayMethod.Equals("DIRECT_GRIDDING"))
                  {
                     Ixritra.Desktop.GXNet.CPGU.DirectGriddingVV(GridGrid, XMin, ZMin, XCellSize, ZCellSize, 0.0, Finalvv, Tdepths, Tdatain, 2);
                  }

                  // The grid file is written with the gridded values, the crooked-section
                  // projection and the origin and cell sizes. It is disposed at once and set to
                  // null so the finally block does not dispose it again.
                  ImageGrid = GeoEngine.Core.GXNet.CIMG.CreateNewFile(5, 1, NCols, NRows, GridFile);
                  ImageGrid.SetPG(GridGrid);

                  ImageGrid.SetIPJ(DataIPJ);
                  ImageGrid.SetInfo(XCellSize, ZCellSize, XMin, ZMin, 0.0);
                  ImageGrid.Dispose();
                  ImageGrid = null;
               }
               else
               {
                  double XCellSize = this.editRealControlCellSizeX.dGetValue();

                  if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     // Minimum curvature falls back to DefaultCellSize with the already converted
                     // depths, so the Z part of the default comes from elevations rather than raw
                     // depths.
                     XCellSize = DefaultCellSize(Depthsin);
                  }

                  if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     GeoEngine.Core.GXNet.CSYS.Abort(this._("Unable to calculate a default cell size for the gridding process."));
                  }

                  // The gridding run gets its cell size through CSYS parameters and a control file
                  // written by MinimumCurvatureAdvancedOptions. RunVV then grids the three vectors
                  // into GridFile.
                  GeoEngine.Core.GXNet.CSYS.SetReal("MINIMUM_CURVATURE", "CS", XCellSize);
                  GeoEngine.Core.GXNet.CSYS.SetString("MINIMUM_CURVATURE", "XY", "");
                  GeoEngine.Core.GXNet.CSYS.SetString("MINIMUM_CURVATURE", "DSF", "");

                  MinimumCurvatureAdvancedOptions options = new MinimumCurvatureAdvancedOptions();
                  options.CellSize = this.editRealControlCellSizeX.dGetValue();
                  options.WriteControlFile("CrookedGridCDI_Rangrid.ctl");

                  GeoEngine.Core.GXNet.CSYS.Progress(1);
                  GeoEngine.Core.GXNet.CSYS.ProgName(String.Format(this._("Gridding {0}"), GridFile), 1);
                  Ixritra.Desktop.GXNet.CRGRD.RunVV(Finalvv, Tdepths, Tdatain, DataIPJ, "CrookedGridCDI_Rangrid.ctl", GridFile);
               }
               {
                  // This block runs after every gridding method and draws the grid with
                  // gridimg1.gx. Interactive mode is turned off for that call, so the script shows
                  // no dialog, and the old mode is restored afterwards.
                  int OldINT = GeoEngine.Core.GXNet.CSYS.iInteractive();
                  GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "NEW", "0");
                  GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "GRID", GridFile);
                  GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "COLOR", this.fileEditControlColourTable.strFilePath());
                  GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "ZONE", this.comboBoxControlColourMethod.strGetValue());
                  GeoEngine.Core.GXNet.CSYS.SetReal("GRIDIMG1", "CONTOUR", -1.0E+32);
                  GeoEngine.Core.GXNet.CSYS.SetInteractive(0);
                  GeoEngine.Core.GXNet.CSYS.iRunGX(this, "gridimg1.gx");
                  GeoEngine.Core.GXNet.CSYS.SetInteractive(OldINT);
                  // The new grid is added to the project only outside script mode.
                  if (GeoEngine.Core.GXNet.CSYS.iScript() == 0)
                  {
                     Ixritra.Desktop.GXNet.CPROJ.iAddDocument(GridFile, "Grid", 0);
                  }
               }
            }
            else if (DisplayMethod.Equals("PIXEL_PLOT"))
            {
               string ColorFile = this.fileEditControlColourTable.strFilePath();

               // The colour transform is loaded from the chosen table. SetUpColourTransform sets
               // its zones from the data only when the table defines none.
               itr = GeoEngine.Core.GXNet.CITR.CreateFile(this.fileEditControlColourTable.strFilePath());

               SetUpColourTransform(itr, Datain);

               // The map stays locked while the pixel plot is drawn into the section view. The
               // plot's name joins the line and data channel, for example PIX_L10_Res.
               Map = EMap.Lock();
               MVIEW = GeoEngine.Core.GXNet.CMVIEW.Create(Map, strCurView, 2);
               string strFontName = String.Format("PIX_{0}_{1}", this.currentLine, DataName);
               GeoEngine.Core.GXNet.CMVU.CDIPixelPlot(MVIEW, strFontName, Datain, Depthsin, Tempvv, itr);
            }

            GeoEngine.Core.GXNet.CSYS.Progress(0);
         }
         finally
         {
            // The view is disposed before the map is unlocked, and the map is unlocked only if the
            // lock succeeded. Channel locks and native vectors are then released whatever stage
            // the method reached.
            if (Map != null)
            {
               if (MVIEW != null)
               {
                  MVIEW.Dispose();
               }
               EMap.UnLock();
            }
            if (XSymb != -1)
            {
               hDB.UnLockSymb(XSymb);
            }
            if (YSymb != -1)
            {
               hDB.UnLockSymb(YSymb);
            }
            if (DepthChan != -1)
            {
               hDB.UnLockSymb(DepthChan);
            }
            if (DataChan != -1)
            {
               hDB.UnLockSymb(DataChan);
            }
            if (ElevationChan != -1)
            {
               hDB.UnLockSymb(ElevationChan);
            }
            if (Xvv != null)
            {
               Xvv.Dispose();
            }
            if (Yvv != null)
            {
               Yvv.Dispose();
            }
            if (Temp1vv != null)
            {
               Temp1vv.Dispose();
            }
            if (Depthsin != null)
            {
               Depthsin.Dispose();
            }
            if (Datain != null)
            {
               Datain.Dispose();
            }
            if (Zin != null)
            {
               Zin.Dispose();
            }
            if (Tempvv != null)
            {
               Tempvv.Dispose();
            }
            if (Finalvv != null)
            {
               Finalvv.Dispose();
            }
            if (Temp2vv != null)
            {
               Temp2vv.Dispose();
            }
            if (Depthsvv != null)
            {
               Depthsvv.Dispose();
            }
            if (itr != null)
            {
               itr.Dispose();
            }
            if (GridGrid != null)
            {
               GridGrid.Dispose();
            }
            if (ImageGrid != null)
            {
               ImageGrid.Dispose();
            }
            if (DataIPJ != null)
            {
               DataIPJ.Dispose();
            }


         }
      }


      // -----------------------------------------------
      // Set up the colour transform for the pixel plot
      // if the colour table has no zone model
      // -----------------------------------------------
      private void SetUpColourTransform(GeoEngine.Core.GXNet.CITR hITR, GeoEngine.Core.GXNet.CVA hDataVA)
      {
         // Sets colour zones on hITR from the plotted data only when the table has no zone model
         // of its own. The colour method combo chooses the scheme: 1 linear, 5 log-linear, 2
         // normal, and anything else equal-area.
         GeoEngine.Core.GXNet.CST Stats = null;
         GeoEngine.Core.GXNet.CVV DataVV = null;

         try
         {
            if (hITR.iGetZoneModelType() == -1)
            {
               double MinData = 0.0;
               double MaxData = 0.0;
               DataVV = hDataVA.GetFullVV();
               DataVV.RangeDouble(ref MinData, ref MaxData);
               Stats = GeoEngine.Core.GXNet.CST.Create();

               int Method;
               // A value that is not a number is treated as 3. The "Default" item's value "0"
               // parses, but it matches no branch, so it also gives equal-area zones.
               if (!int.TryParse(this.comboBoxControlColourMethod.strGetValue(), out Method))
               {
                  Method = 3;
               }

               double Contour = -1.0E+32;
               if (Method == 1)
               {
                  hITR.Linear(MinData, MaxData, Contour);
               }
               else if (Method == 5)
               {
                  hITR.LogLinear(MinData, MaxData, Contour);
               }
               else if (Method == 2)
               {
                  Stats.DataVV(DataVV);
                  double StdDev = Stats.rGetInfo(11);
                  double Mean = Stats.rGetInfo(6);
                  // The normal-distribution zones use the standard deviation and mean that the
                  // statistics object reports for the full data vector.
                  hITR.Normal(StdDev, Mean, 1.0, Contour);
               }
               else
               {
                  // The 1024-bin histogram must be set over the data's min–max range before the
                  // data is added, because equal-area zoning reads the statistics built this way.
                  Stats.Histogram2(1024, MinData, MaxData);
                  Stats.DataVV(DataVV);
                  hITR.EqualArea(Stats, Contour);
               }
            }
         }
         finally
         {
            if (Stats != null)
            {
               Stats.Dispose();
            }
            if (DataVV != null)
            {
               DataVV.Dispose();
            }
         }
      }


      private void GetCrookedSectionWindowInfo()
      {
         // Opens currentView on the locked map and reads the window and source settings from its
         // registry. It then rounds each value to one decimal for the labels; unset values leave
         // their labels unchanged.
         Ixritra.Desktop.GXNet.CEMAP Map = Ixritra.Desktop.GXNet.CEMAP.Current();
         GeoEngine.Core.GXNet.CMAP DBMap = null;
         GeoEngine.Core.GXNet.CMVIEW VIEW = null;


         try
         {
            DBMap = Map.Lock();
            VIEW = GeoEngine.Core.GXNet.CMVIEW.Create(DBMap, this.currentView, 0);
            using (GeoEngine.Core.GXNet.CREG REG = VIEW.GetREG())
            {
               REG.GetReal("SECTION.START", ref sectionStart);
               REG.GetReal("SECTION.END", ref sectionEnd);
               REG.GetReal("SECTION.TOP_ELEVATION", ref sectionTop);
               REG.GetReal("SECTION.BOTTOM_ELEVATION", ref sectionBottom);
               REG.Get("SECTION.DATABASE", ref this.sourceDB);
               REG.Get("SECTION.LINE", ref this.sourceLine);
            }

            double sStart = -1.0E+32;
            double sEnd = -1.0E+32;
            double sTop = -1.0E+32;
            double sBottom = -1.0E+32;
            if (this.sectionStart != -1.0E+32)
            {
               sStart = Math.Round(this.sectionStart, 1);
               labelControlStartPoint.Text = EditRealControl.FormatDouble(sStart);
            }

            if (this.sectionEnd != -1.0E+32)
            {
               sEnd = Math.Round(this.sectionEnd, 1);
               labelControlEndPoint.Text = EditRealControl.FormatDouble(sEnd);
            }

            if ((this.sectionStart != -1.0E+32) && (this.sectionEnd != -1.0E+32))
            {
               // The window length is taken from the rounded values. For example, a start of 12.34
               // and an end of 512.36 give 12.3, 512.4 and a length of 500.1.
               double sWin = sEnd - sStart;
               labelControlWindowLength.Text = EditRealControl.FormatDouble(sWin);
            }

            if (this.sectionTop != -1.0E+32)
            {
               sTop = Math.Round(this.sectionTop, 1);
               labelControlViewTop.Text = EditRealControl.FormatDouble(sTop);
            }

            if (this.sectionBottom != -1.0E+32)
            {
               sBottom = Math.Round(this.sectionBottom, 1);
               labelControlViewBottom.Text = EditRealControl.FormatDouble(sBottom);
            }

            if ((this.sectionTop != -1.0E+32) && (this.sectionBottom != -1.0E+32))
            {
               // The vertical extent is top minus bottom, so it is positive when the top lies
               // above the bottom.
               double sVext = sTop - sBottom;
               labelControlViewExtent.Text = EditRealControl.FormatDouble(sVext);
            }

            this.labelControlCurrentView.Text = currentView;
         }

         finally
         {
            if (VIEW != null)
            {
               VIEW.Dispose();
            }
            // The map is unlocked only if Lock returned a map.
            if (DBMap != null)
            {
               Map.UnLock();
            }
         }
      }




      // -----------------------------------------------
      // SelectCrookedSectionView
      // -----------------------------------------------
      // Launches the view selection dialog for the
      // crooked section view.
      //
      //
      // -----------------------------------------------
      private void SelectCrookedSectionView(Ixritra.Desktop.GXNet.CEMAP hEMAP, GeoEngine.Core.GXNet.CLST hViewLST)
      {
         // An empty choice means the user closed the selector, which ends the run through
         // CSYS.Cancel. Otherwise the chosen view becomes current both here and in the map.
         string strView = Ixritra.GX.Map.SelectView.SelectFromLST(this._("Select a Section View"), hViewLST, 0);
         if (String.IsNullOrEmpty(strView))
         {
            GeoEngine.Core.GXNet.CSYS.Cancel();
         }
         else
         {
            this.currentView = strView;
            hEMAP.iChangeCurrentView(strView);
         }

         return;
      }


      // -----------------------------------------------
      // GetCrookedSectionViewLST
      // -----------------------------------------------
      // Create and return the list of crooked section views
      // in the current map.
      //
      // Caller is responsible for disposing of the returned
      // GS List.
      //
      // The returned list is empty if no crooked section views
      // were found.
      //
      // Parameters:
      //
      //   hEMap      - CEMap object for access to the map.
      // -----------------------------------------------
      private GeoEngine.Core.GXNet.CLST GetCrookedSectionViewLST(Ixritra.Desktop.GXNet.CEMAP hEMAP)
      {
         GeoEngine.Core.GXNet.CMVIEW hView = null;
         GeoEngine.Core.GXNet.CIPJ hIPJ = null;
         GeoEngine.Core.GXNet.CLST pViewLST = null;
         GeoEngine.Core.GXNet.CMAP hMap = null;


         try
         {
            // Lists the map's views and keeps only those whose projection orientation is 6, the
            // value this class treats as a crooked section.
            hMap = hEMAP.Lock();
            pViewLST = GeoEngine.Core.GXNet.CLST.Create(2080);
            hMap.ViewListEx(pViewLST, 2);
            hIPJ = GeoEngine.Core.GXNet.CIPJ.Create();

            int ViewCount = pViewLST.iSize();

            // Go through the list in reverse order so that deleting
            // items does not affect the items still to be checked.
            for (int V = (ViewCount - 1); V >= 0; --V)
            {
               string strViewName = String.Empty;
               pViewLST.GtItem(0, V, ref strViewName);

               if (hView != null)
               {
                  hView.Dispose();
               }
               hView = GeoEngine.Core.GXNet.CMVIEW.Create(hMap, strViewName, 0);
               hView.GetIPJ(hIPJ);

               if (hIPJ.iGetOrientation() != 6)
               {
                  pViewLST.DelItem(V);
               }
            }
         }
         catch
         {
         }
         finally
         {
            if (hView != null)
            {
               hView.Dispose();
            }
            if (hMap != null)
            {
               hEMAP.UnLock();
            }
            if (hIPJ != null)
            {
               hIPJ.Dispose();
            }
         }

         return pViewLST;
      }




      // -----------------------------------------------
      // Initialize Control
      // -----------------------------------------------
      private void InitializeDisplayControls()
      {

         // color table
         string strCT = this.fileEditControlColourTable.strFilePath();
         // The default table is used only when INI left the path empty, so a stored choice always
         // wins.
         if (strCT.Length == 0)
            this.SetColorTableControlDefault();

         // colour zones
         this.comboBoxControlColourMethod.AddItem(this._("Default"), "0");
         this.comboBoxControlColourMethod.AddItem(this._("Histogram equalization"), "3");
         this.comboBoxControlColourMethod.AddItem(this._("Normal distribution"), "2");
         this.comboBoxControlColourMethod.AddItem(this._("Linear"), "1");
         this.comboBoxControlColourMethod.AddItem(this._("Log-linear"), "5");
      }



      // -----------------------------------------------
      // Fill the VVx, VVy, VVxs buffers with data
      // -----------------------------------------------
      private void GetLinePath()
      {

         //
         // Set location in the data buffer
         //
         int LineSYMB = this.currentLineSymb;

         int XSymb = -1;
         int YSymb = -1;

         // The X and Y channels are locked only for the read. The whole line is loaded into VVx
         // and VVy.
         XSymb = hDB.GetXYZChanSymb(0);
         YSymb = hDB.GetXYZChanSymb(1);
         hDB.LockSymb(XSymb, 0, -1);
         hDB.LockSymb(YSymb, 0, -1);

         hDB.GetChanVV(LineSYMB, XSymb, VVx);
         hDB.GetChanVV(LineSYMB, YSymb, VVy);
         hDB.UnLockSymb(XSymb);
         hDB.UnLockSymb(YSymb);

         // set the fid start and increment to that of the XYZFID
         VVy.ReFidVV(VVx);

         // cumulative distance
         double RangeMin = VVx.rGetFidStart();
         // Dummy fiducial values give a start of 0 and a step of 1, the same fallback Execute
         // uses, so the two distance vectors agree.
         double RangeInc = VVx.rGetFidIncr();

         if (RangeMin == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            RangeMin = 0.0;
         }

         if (RangeInc == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            RangeInc = 1.0;
         }

         Ixritra.Desktop.GXNet.CVVU.Distance(VVx, VVy, VVxs, RangeMin, RangeInc, RangeMin, RangeInc);
         // Rows where X, Y or distance is dummy are removed from all three vectors together, so
         // index i still refers to the same point in each.
         Ixritra.Desktop.GXNet.CVVU.RemoveDummy3(VVx, VVy, VVxs);


         //
         // Make sure the line is not degenerate
         //
         int Len = VVxs.iLength();
         // With fewer than two points there is no path. The message is shown, but initialisation
         // goes on, and GetLineLength returns -1.0E+32 when no point is left.
         if (Len < 2)
         {
            string strMess =
               this._("At least two locations are required in the current line to produce a Crooked section view.");
            MessageBox.Show(strMess,
                                   this._("Line Path Error"),
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Hand);

         }
      }




      // -----------------------------------------------
      // Return the path length
      // -----------------------------------------------
      private double GetLineLength()
      {
         // Total line length
         double len = -1.0E+32;

         // VVxs holds cumulative distances, so its last element is the length of the whole path.
         // An empty vector gives -1.0E+32.
         int Len = VVxs.iLength();
         if (Len > 0)
         {
            len = VVxs.rGetReal(Len - 1);
         }
         return len;
      }



      // -----------------------------------------------
      private bool isCurrentSectionCrooked(Ixritra.Desktop.GXNet.CEMAP EMap)
      {
         GeoEngine.Core.GXNet.CMAP Map = null;
         GeoEngine.Core.GXNet.CMVIEW VIEW = null;
         GeoEngine.Core.GXNet.CIPJ CurrentIpj = null;
         string strView = String.Empty;
         int MapOrientation = 0;

         try
         {
            // Besides returning the result, this sets currentView when the current view is
            // crooked. InitializeForm relies on that before it reads the window information.
            EMap.IGetCurrentView(ref strView);
            
            Map = EMap.Lock();

            VIEW = GeoEngine.Core.GXNet.CMVIEW.Create(Map, strView, 0);
            CurrentIpj = GeoEngine.Core.GXNet.CIPJ.Create();
            VIEW.GetIPJ(CurrentIpj);
            MapOrientation = CurrentIpj.iGetOrientation();
         }
         finally
         {
            if (VIEW != null)
            {
               VIEW.Dispose();
            }
            // Locks are released before the orientation is tested, so neither outcome leaves the
            // map locked.
            if (Map != null)
            {
               EMap.UnLock();
            }
            if (CurrentIpj != null)
            {
               CurrentIpj.Dispose();
            }
         }

         if (MapOrientation == 6) // must be crooked section view
         {
            this.currentView = strView;
            return true;
         }
         else
         {
            return false;
         }
      }


      /// <summary>
      /// Same test as isCurrentSectionCrooked but for a named view, and without changing
      /// currentView. Execute uses it to check the view it is about to draw into.
      /// </summary>
      private bool isSectionCrooked(Ixritra.Desktop.GXNet.CEMAP EMap, string strView)
      {
         GeoEngine.Core.GXNet.CMAP Map = null;
         GeoEngine.Core.GXNet.CMVIEW VIEW = null;
         GeoEngine.Core.GXNet.CIPJ CurrentIpj = null;
         int MapOrientation = 0;

         try
         {
            Map = EMap.Lock();

            VIEW = GeoEngine.Core.GXNet.CMVIEW.Create(Map, strView, 0);
            CurrentIpj = GeoEngine.Core.GXNet.CIPJ.Create();
            VIEW.GetIPJ(CurrentIpj);
            MapOrientation = CurrentIpj.iGetOrientation();
         }
         finally
         {
            if (VIEW != null)
            {
               VIEW.Dispose();
            }
            if (Map != null)
            {
               EMap.UnLock();
            }
            if (CurrentIpj != null)
            {
               CurrentIpj.Dispose();
            }
         }

         if (MapOrientation == 6) // must be crooked section view
         {
            return true;
         }
         else
         {
            return false;
         }
      }



      // -----------------------------------------------
      // Get the default color table file name
      // -----------------------------------------------
      private void SetColorTableControlDefault()
      {
         string strColor = "";
         // Reads the COLOR parameter of the SECTION group, then resolves it to a file path when it
         // is empty.
         GeoEngine.Core.GXNet.CSYS.GtString(this.ini.GroupName, "COLOR", ref strColor);
         strColor = DisplayCrookedSectionData.GetDefaultColorTableFileName(strColor);
         this.fileEditControlColourTable.SetFilePath(strColor);
      }



      // -----------------------------------------------
      // Get the default color table file name
      // -----------------------------------------------
      private static string GetDefaultColorTableFileName(string strColor)
      {
         // A non-empty name is returned unchanged. An empty one takes the global default colour,
         // or colour.tbl when the lookup returns 1, and is then expanded to a full path.
         if (strColor.Length == 0)
         {
            if (GeoEngine.Core.GXNet.CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
            {
               strColor = TranslateForm._n("colour.tbl");
            }

            // expand file path
            GeoEngine.Core.GXNet.CSYS.iFindPathEx(strColor, 0, 5, ref strColor);
         }

         return strColor;
      }
      // -----------------------------------------------




      //***********************************************************
      //***********************************************************
      //***********************************************************
      // event handlers
      //***********************************************************
      //***********************************************************
      //***********************************************************



      // -----------------------------------------------
      private void m_btnOK_Click(object sender, EventArgs e)
      {
         try
         {
            // Keeps the dialog open while validation fails. Otherwise it records the current
            // database, line, depth and elevation channels and the sign flag under SECTIONDATA,
            // and writes both INI groups to disk.
            if(!bValidateDialog())
            {
               DialogResult = System.Windows.Forms.DialogResult.None;
               return;
            }

            GeoEngine.Core.GXNet.CSYS.SetString("SECTIONDATA", "PREV_DATABASE",currentDatabase);
            GeoEngine.Core.GXNet.CSYS.SetString("SECTIONDATA", "PREV_LINE",currentLine);
            GeoEngine.Core.GXNet.CSYS.SetString("SECTIONDATA", "PREV_DEPTHCHAN", this.comboBoxControlDepths.strGetName());
            GeoEngine.Core.GXNet.CSYS.SetString("SECTIONDATA", "PREV_TOPOCHAN", this.comboBoxControlElevation.strGetName());
            GeoEngine.Core.GXNet.CSYS.SetInt("SECTIONDATA", "PREV_DEPTHSIGN", (this.checkBoxControlDepthsSign.Checked) ? 1 : 0);

            ini.SyncDiskToMatchCurrentControls();
            iniCDI.SyncDiskToMatchCurrentControls();
         }
         catch(Exception MyException)
         {
            if(MyException.Message.Length > 0)
            {
               // Show the Abort message in Windows as GS Errors won't show in the gsf window
               MessageBox.Show(MyException.Message,
                               this.Text,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);

            }

            // The error is shown in a message box and the pending error is cleared. DialogResult
            // is reset, so the dialog stays open and the user can correct the input.
            GeoEngine.Core.GXNet.CSYS.iClearErrAP();
            DialogResult = System.Windows.Forms.DialogResult.None;
         }
      }


      private void btnAdvanced_Click(object sender, EventArgs e)
      {
         // Check what display method is chosen and hence what kind of dialog should be produce...

         string DisplayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

         // Only minimum curvature and inverse-distance weighting have options dialogs. Other
         // methods get a message, although EnableGridControls already disables the button for
         // them.
         if (DisplayMethod.Equals("MINCURV_GRIDDING"))
         {
            MinimumCurvatureAdvancedOptionsDialog();
         }
         else if (DisplayMethod.Equals("IDW_GRIDDING"))
         {
            IDWGriddingAdvancedOptionsDialog();
         }
         else
         {
            MessageBox.Show(this._("No advanced options for this display method."));
         }
      }

      private void MinimumCurvatureAdvancedOptionsDialog()
      {
         // get data range before we run advanced dialog... 
         this.GetDataRange();

         MinimumCurvatureAdvancedOptions options = new MinimumCurvatureAdvancedOptions();
         options.DataRange = this.dataRange;
         options.CellSize = this.editRealControlCellSizeX.dGetValue();
         options.Run();
      }

      private void IDWGriddingAdvancedOptionsDialog()
      {
         IDWGriddingAdvancedOptions options = new IDWGriddingAdvancedOptions();
         options.Run();
      }


      private double DefaultCellSizeX()
      {
         double XCellSize = -1.0E+32;

         // Divides the distance at the index iFindDum returns by count − 1, the number of
         // intervals, rounds to one decimal and passes the result through rRound. For example,
         // 1000 over 101 points gives 10.0. When no index is found, the result stays -1.0E+32.
         int count = VVxs.iLength();
         int First = VVxs.iFindDum(0, count - 1, 1, 1);
         if (First != -1)
         {
            double dist = VVxs.rGetReal(First);
            XCellSize = Math.Round(dist / (count - 1), 1);
         }

         if (XCellSize != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            XCellSize = GeoEngine.Core.GXNet.CMATH.rRound(XCellSize, 3);
         }

         return XCellSize;
      }


      private double DefaultCellSizeZ(GeoEngine.Core.GXNet.CVA DepthVA)
      {
         double ZCellSize = -1.0E+32;
         GeoEngine.Core.GXNet.CVV Tempvv = null;
         GeoEngine.Core.GXNet.CVA Temp_VA = null;
         int DC = -1;

         try
         {
            // A blank depth channel gives no Z default. A missing channel returns -1.00E+32
            // straight away; the finally block still runs, but there is nothing to unlock.
            string DepthsName = this.comboBoxControlDepths.strGetName();
            if (DepthsName.Length > 0)
            {
               int Num;

               // With no array passed in, the depths are read from the channel into a temporary
               // array owned here. A passed array belongs to the caller and is never disposed.
               if (DepthVA == null)
               {
                  // read the depths from the depth channel
                  DC = hDB.FindChan(DepthsName);
                  if (DC == -1)
                  {
                     return -1.00E+32;
                  }
                  hDB.LockSymb(DC, 0, -1);
                  Num = hDB.iGetChanArraySize(DC);
                  Temp_VA = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, Num);
                  hDB.GetChanVA(this.currentLineSymb, DC, Temp_VA);
               }
               else
               {
                  Temp_VA = DepthVA;
                  Num = Temp_VA.iCol();
               }


               Tempvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
               if (Temp_VA.iLen() > 0)
               {
                  Temp_VA.GetVV(0, 0, Tempvv);
                  double MinZ = Tempvv.rGetReal(0);
                  double MaxZ = Tempvv.rGetReal(Num - 1);

                  if (MinZ != GeoEngine.Core.GXNet.CMATH.R8DUMMY && MaxZ != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
                  {
                     // The first row's first and last column values span Num − 1 intervals. For
                     // example, values 0 and 90 over 10 columns give a cell of 10.
                     ZCellSize = Math.Abs(MinZ - MaxZ) / (Num - 1);
                     ZCellSize = GeoEngine.Core.GXNet.CMATH.rRound(ZCellSize, 3);
                  }
               }
            }
         }
         finally
         {
            if (DC != -1)
            {
               hDB.UnLockSymb(DC);
            }
            if (Tempvv != null)
            {
               Tempvv.Dispose();
            }
            if (DepthVA == null)
            {
               if (Temp_VA != null)
               {
                  Temp_VA.Dispose();
               }
            }
         }

         if (ZCellSize != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            ZCellSize = GeoEngine.Core.GXNet.CMATH.rRound(ZCellSize, 3);
         }

         return ZCellSize;
      }


      // -----------------------------------------------
      private void editRealControlCellSizeX_BtnClick(object sender, EventArgs e)
      {
         // With Z editable, only X is defaulted, from the line spacing. With Z disabled, as under
         // minimum curvature, the combined default fills both fields, so one square cell serves
         // both axes.
         if (this.editRealControlCellSizeZ.Enabled)
         {
            double XCellSize = DefaultCellSizeX();

            if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               MessageBox.Show(this._("Unable to calculate default cell size in X - unable to calculate distances along the line"),
                               this._("Default cell size - X"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
               return;
            }

            this.editRealControlCellSizeX.SetValue(XCellSize);
         }
         else
         {
            double DefaultCellSize = this.DefaultCellSize(null);
            if (DefaultCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
            {
               string Mess = this._("Unable to calculate a default cell size. You may need to define an elevation channel.");
               MessageBox.Show(Mess,
                               this._("Calculate Default Cell Size"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
            }
            else
            {
               this.editRealControlCellSizeX.SetValue(DefaultCellSize);
            }

            this.editRealControlCellSizeZ.SetValue(DefaultCellSize);
         }
      }

      private void editRealControlCellSizeZ_BtnClick(object sender, EventArgs e)
      {
         // Fills the Z field from the depth spacing of the first row, or warns and leaves it
         // unchanged when no spacing can be found.
         double DefaultCellSize = this.DefaultCellSizeZ(null);
         if (DefaultCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            string Mess = this._("Unable to calculate a default cell size. You may need to define an elevation channel.");
            MessageBox.Show(Mess,
                            this._("Calculate Default Cell Size"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
            return;
         }

         this.editRealControlCellSizeZ.SetValue(DefaultCellSize);
      }

      // -----------------------------------------------

      // -----------------------------------------------
      private double DefaultCellSize(GeoEngine.Core.GXNet.CVA DepthVA)
      {
         double XCellSize = DefaultCellSizeX();
         double ZCellSize = DefaultCellSizeZ(DepthVA);


         double DefaultCellSize;

         // When both defaults exist, the result is their geometric mean; for example, X 16 and Z 4
         // give 8. When only one exists, that one is rounded to one decimal. When neither exists,
         // the result is -1.0E+32.
         if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY && ZCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            DefaultCellSize = GeoEngine.Core.GXNet.CMATH.R8DUMMY;
         }
         else if (XCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            DefaultCellSize = Math.Round(ZCellSize, 1);
         }
         else if (ZCellSize == GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            DefaultCellSize = Math.Round(XCellSize, 1);
         }
         else // geometric mean
         {
            DefaultCellSize = Math.Sqrt(XCellSize * ZCellSize);
         }

         if (DefaultCellSize != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
         {
            DefaultCellSize = GeoEngine.Core.GXNet.CMATH.rRound(DefaultCellSize, 3);
         }

         return DefaultCellSize;
      }


      private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, EventArgs e)
      {
         // Ignored while InitializeForm is still loading the method list. Otherwise control states
         // are updated before the grid name, because the name depends on the method just selected.
         if (suspendDisplayMethodUpdates)
            return;

         EnableGridControls();
         ModifyGridNameBasedOnMethod();
         return;
      }

      private void ModifyGridNameBasedOnMethod()
      {
         string gridFile = this.fileEditControlGrid.strFilePath();
         string displayMethod = this.comboBoxControlDisplayMethod.strGetValue();

         // For non-gridding methods the grid path is saved and cleared, and nothing else is done.
         if (HideNonGridDisplayGridFileName())
            return;

         // An empty path is restored from savedGridName, or replaced by a fresh default name when
         // nothing was saved.
         if (string.IsNullOrEmpty(gridFile))
         {
            if (string.IsNullOrEmpty(savedGridName))
            {
               gridFile = CreateDefaultGridFileName();
               this.fileEditControlGrid.SetFilePath(gridFile);
               return;
            }

            gridFile = savedGridName;
         }

         string gridName = Path.GetFileNameWithoutExtension(gridFile);
         string modifier;
         string newName;

         // A grid named after another line plus a method suffix is renamed to the current line.
         // For example, with current line L10, "L20_MC" becomes "L10_MC", because L20 is found in
         // lineLST.
         if ((gridName.EndsWith("_MC")) ||
             (gridName.EndsWith("_IDW")) ||
             (gridName.EndsWith("_DG")))
         {
            modifier = String.Empty;
            if (gridName.EndsWith("_MC"))
            {
               modifier = "_MC";
            }
            else if (gridName.EndsWith("_IDW"))
            {
               modifier = "_IDW";
            }
            else if (gridName.EndsWith("_DG"))
            {
               modifier = "_DG";
            }

            newName = gridName.Replace(modifier, "");

            if (lineLST.iFindItem(0, newName) != -1)
            {
               newName = this.currentLine + modifier;
               gridFile = gridFile.Replace(gridName, newName);
            }
         }


         // Whatever suffix the path now holds is swapped for the selected method's suffix, or
         // removed for any other method. For example, "L10_MC.grd" becomes "L10_IDW.grd" under
         // inverse-distance weighting. A path without a suffix is left unchanged.
         modifier = String.Empty;
         if (gridFile.Contains("_MC"))
         {
            modifier = "_MC";
         }
         else if (gridFile.Contains("_IDW"))
         {
            modifier = "_IDW";
         }
         else if (gridFile.Contains("_DG"))
         {
            modifier = "_DG";
         }

         if (!String.IsNullOrEmpty(modifier))
         {
            if (displayMethod.Equals("MINCURV_GRIDDING"))
            {
               gridFile = gridFile.Replace(modifier, "_MC");
            }
            else if (displayMethod.Equals("IDW_GRIDDING"))
            {
               gridFile = gridFile.Replace(modifier, "_IDW");
            }
            else if (displayMethod.Equals("DIRECT_GRIDDING"))
            {
               gridFile = gridFile.Replace(modifier, "_DG");
            }
            else
            {
               gridFile = gridFile.Replace(modifier, "");
            }
         }

         this.fileEditControlGrid.SetFilePath(gridFile);
      }

      private bool HideNonGridDisplayGridFileName()
      {
         string gridFile = this.fileEditControlGrid.strFilePath();
         string displayMethod = this.comboBoxControlDisplayMethod.strGetValue();

         // Returns true and clears the grid field when the method produces no grid. A non-empty
         // path is saved first, so switching back can restore it.
         if (displayMethod.Equals("PIXEL_PLOT") || displayMethod.Equals("NONE"))
         {
            if (!String.IsNullOrEmpty(gridFile))
            {
               savedGridName = gridFile;
            }

            this.fileEditControlGrid.SetFilePath("");
            return true;
         }

         return false;
      }

      private void EnableGridControls()
      {
         string strMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();
         bool enable = !(strMethod.Equals("PIXEL_PLOT"));
         bool disableCellSizeZ = strMethod.Equals("MINCURV_GRIDDING");
         bool enableAdvancedButton = strMethod.Equals("MINCURV_GRIDDING");
         bool enableAdvandedIDWOption = strMethod.Equals("IDW_GRIDDING");

         // A pixel plot uses no cell sizes, so both fields are reset to -1.0E+32 when it is
         // selected. The grid file becomes optional and disabled, and Z stays disabled under
         // minimum curvature, which takes its value from X.
         if (!enable)
         {
            this.editRealControlCellSizeX.SetValue(-1.0E+32);
            this.editRealControlCellSizeZ.SetValue(-1.0E+32);
         }

         this.fileEditControlGrid.Enabled = enable;
         this.fileEditControlGrid.Required = enable;
         this.editRealControlCellSizeX.Enabled = enable;
         this.editRealControlCellSizeZ.Enabled = enable && !disableCellSizeZ;
         // The Advanced button is enabled only for the two methods that have an options dialog.
         this.btnAdvanced.Enabled = (enableAdvancedButton) || (enableAdvandedIDWOption);

         if (disableCellSizeZ)
         {
            this.editRealControlCellSizeZ.SetValue(this.editRealControlCellSizeX.dGetValue());
         }
      }



      //--------------------------------------

      private void GetDataRange()
      {
         int DC = -1;
         GeoEngine.Core.GXNet.CVA Temp_VA = null;
         // Reset first, so the value stays -1.0E+32 when there is no data channel, it is not
         // found, or the range call leaves the minimum at -1.0E+32. Otherwise it is the maximum
         // minus the minimum over the current line's array.
         this.dataRange = -1.0E+32;

         try
         {
            string DataName = this.comboBoxControlData.strGetName();
            if (!String.IsNullOrEmpty(DataName))
            {
               DC = hDB.FindChan(DataName);

               if (DC != -1)
               {
                  hDB.LockSymb(DC, 0, -1);
                  int num = hDB.iGetChanArraySize(DC);
                  Temp_VA = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, num);
                  hDB.GetChanVA(this.currentLineSymb, DC, Temp_VA);
                  double minData = -1.0E+32;
                  double maxData = -1.0E+32;
                  Temp_VA.RangeDouble(ref minData, ref maxData);

                  if (minData != -1.0E+32)
                     this.dataRange = maxData - minData;
               }
            }
         }
         finally
         {
            // The channel is unlocked only if it was found and locked. The temporary array is
            // disposed on every path.
            if (hDB != null)
            {
               if (DC != -1)
               {
                  hDB.UnLockSymb(DC);
               }
            }

            if (Temp_VA != null)
               Temp_VA.Dispose();
         }
      }
      //--------------------------------------

      private void editRealControlCellSizeX_Leave(object sender, EventArgs e)
      {
         // While Z is disabled, the Z field copies X whenever the X field loses focus, so the two
         // stay equal.
         if (!this.editRealControlCellSizeZ.Enabled)
         {
            double cellSize = editRealControlCellSizeX.dGetValue();
            editRealControlCellSizeZ.SetValue(cellSize);
         }
      }

      private void comboBoxControlDepths_SelectedValueChanged(object sender, EventArgs e)
      {
        // Changing the depth or elevation channel recomputes the elevation range and refreshes the
        // labels.
        this.UpdateDepthInformation();
        this.SetElevationLabels();
      }

      private void comboBoxControlElevation_SelectedValueChanged(object sender, EventArgs e)
      {
         this.UpdateDepthInformation();
         this.SetElevationLabels();
      }

      private void checkBoxControlDepthsSign_CheckedChanged(object sender, EventArgs e)
      {
         // The sign flag changes whether depths are negated, so the range has to be recomputed.
         this.UpdateDepthInformation();
         this.SetElevationLabels();
      }


      private void editRealControlTopElevation_BtnClick(object sender, EventArgs e)
      {
         // Copies the computed data maximum into topElevation, then refreshes the labels from the
         // computed range.
         this.topElevation = this.dataMaxElevation;
         this.SetElevationLabels();
      }

      private void editRealControlBottomElevation_BtnClick(object sender, EventArgs e)
      {
         // Copies the computed data minimum into bottomElevation, then refreshes the labels.
         this.bottomElevation = this.dataMinElevation;
         this.SetElevationLabels();
      }

      private void GetDepthAndElevationChannels()
      {
         GeoEngine.Core.GXNet.CLST DepthLST = null;
         GeoEngine.Core.GXNet.CLST ElevationLST = null;

         try
         {

            // Get the list of channels in the database
            DepthLST = GeoEngine.Core.GXNet.CLST.Create(128);
            hDB.ArrayLST(DepthLST);
            ElevationLST = GeoEngine.Core.GXNet.CLST.Create(128);
            hDB.SymbLST(ElevationLST, (int)GeoEngine.Core.GXNet.EDB_SYMB_TYPE.DB_SYMB_CHAN);
            ElevationLST.InsertItem(0, "", "");

            if (DepthLST.iSize() == 0)
            {
               comboBoxControlDepths.Enabled = false;

               comboBoxControlElevation.Enabled = false;
               checkBoxControlDepthsSign.Enabled = false;

               labelControlDepths.Enabled = false;
               labelControlElevation.Enabled = false;
            }
            else
            {
               this.comboBoxControlDepths.Init(DepthLST, 0);
               this.comboBoxControlElevation.Init(ElevationLST, 0);
               this.iniCDI.RefreshControl(this.comboBoxControlDepths);
               this.iniCDI.RefreshControl(this.comboBoxControlElevation);
            }
         }
         finally
         {
            if (DepthLST != null)
            {
               DepthLST.Dispose();
            }
            if (ElevationLST != null)
            {
               ElevationLST.Dispose();
            }
         }
      }



      private void UpdateDepthInformation()
      {
         // Does nothing until InitializeForm clears the flag. Otherwise it resets the range and
         // haveDepthInfo first, so any early return below leaves the labels showing what they
         // showed before.
         if (this.suspendDepthCalculations)
         {
            return;
         }

         string DepthsName = this.comboBoxControlDepths.strGetName();
         string ElevationName = this.comboBoxControlElevation.strGetName();

         bool SignUp = this.checkBoxControlDepthsSign.Checked; 

         int DepthChan = -1;
         int ElevationChan = -1;
         GeoEngine.Core.GXNet.CVA Depthsin = null;
         GeoEngine.Core.GXNet.CVV ElevationChanVals = null;
         GeoEngine.Core.GXNet.CVV Elevations  = null;
         GeoEngine.Core.GXNet.CVV Finalvv  = null;
         GeoEngine.Core.GXNet.CVV Temporary  = null;

         dataMinElevation = -1.0E+32;
         dataMaxElevation = -1.0E+32;
         dataElevationExtent = -1.0E+32;
         haveDepthInfo = false;



         try
         {
            if (DepthsName.Length == 0)
            {
               return;
            }

            DepthChan = hDB.FindChan(DepthsName);
            if (DepthChan == -1)
            {
               return;
            }

            // An elevation name that cannot be found is treated as no elevation, not as an error.
            // Execute, by contrast, aborts in that case.
            bool hasElevation = false;
            if (ElevationName.Length > 0)
            {
               ElevationChan = hDB.FindChan(ElevationName);
               if (ElevationChan != -1)
               {
                  hasElevation = true;
               }
            }


            hDB.LockSymb(DepthChan, 0, -1);

            if (hasElevation)
            {
               hDB.LockSymb(ElevationChan, 0, -1);
            }


            int Num = hDB.iGetChanArraySize(DepthChan);
            Depthsin = GeoEngine.Core.GXNet.CVA.CreateExt(5, 0, Num);
            Finalvv = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            Temporary = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);

            if (hasElevation)
            {
               ElevationChanVals = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
               Elevations = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);
            }

            hDB.GetChanVA(this.currentLineSymb, DepthChan, Depthsin);
            if (hasElevation)
            {
               hDB.GetChanVV(this.currentLineSymb, ElevationChan, ElevationChanVals);
            }

            int Len = Depthsin.iLen();
            if (Len == 0)
            {
               return;
            }

            // The elevation must have one value per depth row before it can be added, so a length
            // mismatch is reported and the range is left unset.
            if (hasElevation && (ElevationChanVals.iLength() != Len))
            {
               string Mess = this._("Different data lengths found for Data and Elevations.");
               MessageBox.Show(Mess,
                               this._("Calculating elevation range of data"),
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Hand);
               return;
            }


            //
            // Get the top and bottom cell sizes
            //
            double TopCellSize;
            double BotCellSize;
            // The half-cell padding is measured on the raw depths, before any negation or
            // elevation is applied.
            this.GetTopAndBottomCellSizes(Depthsin, out TopCellSize, out BotCellSize);

            //
            // If we have the elevation channel, add it
            // to the depths, and negate the depths if needed;
            // otherwise the depths are used as they are.
            //
            if (hasElevation || !SignUp)
            {
               GeoEngine.Core.GXNet.CSYS.ProgName(this._("Calculating depth range"), 1);

               // The step of Num − 1, or 1 when Num is 1, visits only the first and last columns.
               // For example, with 10 columns it visits columns 0 and 9, which are the only ones
               // read for the range below.
               for (int RowIndex = 0; RowIndex <= (Num - 1); RowIndex += Math.Max(Num - 1, 1))
               {
                  Depthsin.GetVV(RowIndex, 1, Finalvv);
                  if (!SignUp)
                  {
                     Finalvv.Trans(0.0, -1.0);
                  }

                  if (hasElevation)
                  {
                     Finalvv.Add(ElevationChanVals, Elevations);
                     Depthsin.SetVV(RowIndex, 1, Elevations);
                  }
                  else
                  {
                     Depthsin.SetVV(RowIndex, 1, Finalvv);
                  }
               }
            }


            //
            // Now get the min/max Z value
            // from the first and last columns
            //
            Depthsin.GetVV(0, 1, Finalvv);
            Temporary.Copy(Finalvv);
            Depthsin.GetVV(Num - 1, 1, Finalvv);
            Temporary.Append(Finalvv);

            Temporary.RangeDouble(ref dataMinElevation, ref dataMaxElevation);


            if (dataMinElevation == -1.0E+32)
            {
               return;
            }

            // Half a cell is added at each end and the result is rounded outward to whole units.
            // For example, a minimum of -95.2 with a bottom cell of 5 gives -98, and a maximum of
            // 10.3 with a top cell of 2 gives 12, so the extent is 110.
            dataMinElevation = dataMinElevation - (0.5 * BotCellSize);
            dataMaxElevation = dataMaxElevation + (0.5 * TopCellSize);

            dataMinElevation = Math.Floor(dataMinElevation);
            dataMaxElevation = Math.Ceiling(dataMaxElevation);
            dataElevationExtent = dataMaxElevation - dataMinElevation;

            haveDepthInfo = true;
         }
         finally
         {
            if (DepthChan != -1)
            {
               hDB.UnLockSymb(DepthChan);
            }
            if (ElevationChan != -1)
            {
               hDB.UnLockSymb(ElevationChan);
            }
            if (Depthsin != null)
            {
               Depthsin.Dispose();
            }
            if (ElevationChanVals != null)
            {
               ElevationChanVals.Dispose();
            }
            if (Elevations != null)
            {
               Elevations.Dispose();
            }
            if (Finalvv != null)
            {
               Finalvv.Dispose();
            }
            if (Temporary != null)
            {
               Temporary.Dispose();
            }
         }
      }


      //	Find an interpoint separation in the Z channel...
      private void GetTopAndBottomCellSizes(GeoEngine.Core.GXNet.CVA hDepthVA, out double topCellSize, out double botCellSize)
      {
         GeoEngine.Core.GXNet.CVV Depths = null;
         // Both outputs start at 0, so when no valid neighbouring pair is found the range gets no
         // padding on that side.
         topCellSize = 0;
         botCellSize = 0;

         try
         {
            Depths = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0);

            //
            // Get the first row of the line.
            //
            hDepthVA.GetVV(0, 0, Depths);
            int Num = hDepthVA.iCol();
            int Num2 = Depths.iLength();
            // The depth at the index iFindDum returns is compared with the next one. A drop gives
            // topCellSize and a rise gives botCellSize, as the difference between the two values.
            int Last = Depths.iFindDum(0, Num - 1, 1, 0);
            if (Last != -1 && Last < Num2 - 1)
            {
               double depthVal = Depths.rGetReal(Last);
               double nextVal = Depths.rGetReal(Last + 1);

               if (depthVal != GeoEngine.Core.GXNet.CMATH.R8DUMMY && nextVal != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
               {
                  if (depthVal > nextVal)
                  {
                     topCellSize = depthVal - nextVal;
                  }
                  else
                  {
                     botCellSize = nextVal - depthVal;
                  }
               }
               // The pair at the other index iFindDum returns is compared with the value before
               // it, by the same rule. It can overwrite the value set by the first pair.
               Last = Depths.iFindDum(0, Num - 1, 1, 1);

               depthVal = Depths.rGetReal(Last);
               nextVal = Depths.rGetReal(Last - 1);

               if (depthVal != GeoEngine.Core.GXNet.CMATH.R8DUMMY && nextVal != GeoEngine.Core.GXNet.CMATH.R8DUMMY)
               {
                  if (depthVal > nextVal)
                  {
                     topCellSize = depthVal - nextVal;
                  }
                  else
                  {
                     botCellSize = nextVal - depthVal;
                  }
               }
            }
         }
         finally
         {
            if (Depths != null)
               Depths.Dispose();
         }
      }

      private void SetElevationLabels()
      {
         // Rounds the range to one decimal for display and computes the extent from the rounded
         // values, so the three labels agree.
         if (haveDepthInfo)
         {
            double sMinEle = Math.Round(dataMinElevation, 1);
            double sMaxEle = Math.Round(dataMaxElevation, 1);
            double sExtent = sMaxEle - sMinEle;
            labelControlBottomElevation.Text = EditRealControl.FormatDouble(sMinEle);
            labelControlTopElevation.Text = EditRealControl.FormatDouble(sMaxEle);
            labelControlExtent.Text = EditRealControl.FormatDouble(sExtent);
         }
      }


      // -----------------------------------------------
      // Designer layout
      // -----------------------------------------------
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Ixritra.GX.Controls.LabelControl label1;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayCrookedSectionData));
         Ixritra.GX.Controls.LabelControl label4;
         Ixritra.GX.Controls.LabelControl label2;
         Ixritra.GX.Controls.LabelControl label6;
         Ixritra.GX.Controls.LabelControl label7;
         Ixritra.GX.Controls.LabelControl label5;
         Ixritra.GX.Controls.LabelControl label8;
         Ixritra.GX.Controls.LabelControl label9;
         Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
         Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
         Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
         Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
         Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
         Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
         Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
         this.editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
         this.editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
         this.comboBoxControlData = new Ixritra.GX.Controls.ComboBoxControl();
         this.fileEditControlColourTable = new Ixritra.GX.Controls.FileEditControl();
         this.comboBoxControlColourMethod = new Ixritra.GX.Controls.ComboBoxControl();
         this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
         this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
         this.checkBoxControlDepthsSign = new Ixritra.GX.Controls.CheckBoxControl();
         this.comboBoxControlDepths = new Ixritra.GX.Controls.ComboBoxControl();
         this.comboBoxControlElevation = new Ixritra.GX.Controls.ComboBoxControl();
         this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
         this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
         this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
         this.labelControlLineLength = new Ixritra.GX.Controls.LabelControl();
         this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
         this.groupBoxControlData = new Ixritra.GX.Controls.GroupBoxControl();
         this.collapsePanelButtonControlVerticalExtents = new Ixritra.GX.Controls.CollapsePanelButtonControl();
         this.collapsePanelControlVerticalExtents = new Ixritra.GX.Controls.CollapsePanelControl();
         this.groupBoxControlVerticalExtents = new Ixritra.GX.Controls.GroupBoxControl();
         this.labelControlBottomElevation = new Ixritra.GX.Controls.LabelControl();
         this.labelControlTopElevation = new Ixritra.GX.Controls.LabelControl();
         this.labelControlExtent = new Ixritra.GX.Controls.LabelControl();
         this.labelControlExt = new Ixritra.GX.Controls.LabelControl();
         this.labelControlDepths = new Ixritra.GX.Controls.LabelControl();
         this.m_lblData = new Ixritra.GX.Controls.LabelControl();
         this.labelControlElevation = new Ixritra.GX.Controls.LabelControl();
         this.labelControlViewBottom = new Ixritra.GX.Controls.LabelControl();
         this.labelControlViewTop = new Ixritra.GX.Controls.LabelControl();
         this.labelControlViewExtent = new Ixritra.GX.Controls.LabelControl();
         this.ini = new Ixritra.GX.Controls.INI(this.components);
         this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
         this.labelControlCurrentLine = new Ixritra.GX.Controls.LabelControl();
         this.labelControlLine = new Ixritra.GX.Controls.LabelControl();
         this.collapsePanelButtonControlHorizontalExtents = new Ixritra.GX.Controls.CollapsePanelButtonControl();
         this.collapsePanelControlHorizontalExtents = new Ixritra.GX.Controls.CollapsePanelControl();
         this.groupBoxControlHorizontalExtents = new Ixritra.GX.Controls.GroupBoxControl();
         this.labelControlEndPoint = new Ixritra.GX.Controls.LabelControl();
         this.labelControlStartPoint = new Ixritra.GX.Controls.LabelControl();
         this.labelControlWindowLength = new Ixritra.GX.Controls.LabelControl();
         this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
         this.labelControlCurrentView = new Ixritra.GX.Controls.LabelControl();
         this.collapsePanelButtonControlDisplayOptions = new Ixritra.GX.Controls.CollapsePanelButtonControl();
         this.collapsePanelControlDisplayOptions = new Ixritra.GX.Controls.CollapsePanelControl();
         this.groupBoxControlDisplayOptions = new Ixritra.GX.Controls.GroupBoxControl();
         this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
         this.m_lblColourTable = new Ixritra.GX.Controls.LabelControl();
         this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
         this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
         this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
         this.btnAdvanced = new Ixritra.GX.Controls.ButtonControl();
         this.labelControlDisplayMethod = new Ixritra.GX.Controls.LabelControl();
         this.groupBoxControlDisplay = new Ixritra.GX.Controls.GroupBoxControl();
         label1 = new Ixritra.GX.Controls.LabelControl();
         label4 = new Ixritra.GX.Controls.LabelControl();
         label2 = new Ixritra.GX.Controls.LabelControl();
         label6 = new Ixritra.GX.Controls.LabelControl();
         label7 = new Ixritra.GX.Controls.LabelControl();
         label5 = new Ixritra.GX.Controls.LabelControl();
         label8 = new Ixritra.GX.Controls.LabelControl();
         label9 = new Ixritra.GX.Controls.LabelControl();
         this.m_panelButtons.SuspendLayout();
         this.groupBoxControlData.SuspendLayout();
         this.collapsePanelControlVerticalExtents.SuspendLayout();
         this.groupBoxControlVerticalExtents.SuspendLayout();
         this.collapsePanelControlHorizontalExtents.SuspendLayout();
         this.groupBoxControlHorizontalExtents.SuspendLayout();
         this.collapsePanelControlDisplayOptions.SuspendLayout();
         this.groupBoxControlDisplayOptions.SuspendLayout();
         this.groupBoxControlDisplay.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         resources.ApplyResources(label1, "label1");
         label1.Name = "label1";
         // 
         // label4
         // 
         resources.ApplyResources(label4, "label4");
         label4.Name = "label4";
         // 
         // label2
         // 
         resources.ApplyResources(label2, "label2");
         label2.Name = "label2";
         // 
         // label6
         // 
         resources.ApplyResources(label6, "label6");
         label6.Name = "label6";
         // 
         // label7
         // 
         resources.ApplyResources(label7, "label7");
         label7.Name = "label7";
         // 
         // label5
         // 
         resources.ApplyResources(label5, "label5");
         label5.Name = "label5";
         // 
         // label8
         // 
         resources.ApplyResources(label8, "label8");
         label8.Name = "label8";
         // 
         // label9
         // 
         resources.ApplyResources(label9, "label9");
         label9.Name = "label9";
         // 
         // editRealControlCellSizeX
         // 
         resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
         this.editRealControlCellSizeX.BitmapButton = true;
         this.editRealControlCellSizeX.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
         this.editRealControlCellSizeX.ErrorProviderBuddy = null;
         this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.editRealControlCellSizeX.MaximumLength = 32767;
         this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
         this.editRealControlCellSizeX.Required = false;
         this.editRealControlCellSizeX.Value = -1.0E+32;
         this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
         this.editRealControlCellSizeX.Leave += new System.EventHandler(this.editRealControlCellSizeX_Leave);
         // 
         // editRealControlCellSizeZ
         // 
         resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
         this.editRealControlCellSizeZ.BitmapButton = true;
         this.editRealControlCellSizeZ.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
         this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
         this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.editRealControlCellSizeZ.MaximumLength = 32767;
         this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
         this.editRealControlCellSizeZ.Required = false;
         this.editRealControlCellSizeZ.Value = -1.0E+32;
         this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
         // 
         // comboBoxControlData
         // 
         resources.ApplyResources(this.comboBoxControlData, "comboBoxControlData");
         this.comboBoxControlData.DataSource = null;
         this.comboBoxControlData.DefaultValue = "";
         this.comboBoxControlData.ErrorProviderBuddy = null;
         this.comboBoxControlData.Force = true;
         this.comboBoxControlData.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.comboBoxControlData.Name = "comboBoxControlData";
         this.comboBoxControlData.NameOrAlias = (Ixritra.GX.Controls.ListItemEnum)0;
         this.comboBoxControlData.Required = true;
         // 
         // fileEditControlColourTable
         // 
         resources.ApplyResources(this.fileEditControlColourTable, "fileEditControlColourTable");
         this.fileEditControlColourTable.BrowseListItems = null;
         this.fileEditControlColourTable.ErrorProviderBuddy = null;
         this.fileEditControlColourTable.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            (Ixritra.GX.Controls.Helpers.FileFilters)16,
            (Ixritra.GX.Controls.Helpers.FileFilters)17,
            (Ixritra.GX.Controls.Helpers.FileFilters)18};
         this.fileEditControlColourTable.Name = "fileEditControlColourTable";
         this.fileEditControlColourTable.RequiredFileExtension = "";
         // 
         // comboBoxControlColourMethod
         // 
         resources.ApplyResources(this.comboBoxControlColourMethod, "comboBoxControlColourMethod");
         this.comboBoxControlColourMethod.DataSource = null;
         this.comboBoxControlColourMethod.DefaultValue = "";
         this.comboBoxControlColourMethod.ErrorProviderBuddy = null;
         this.comboBoxControlColourMethod.Force = true;
         this.comboBoxControlColourMethod.Name = "comboBoxControlColourMethod";
         this.comboBoxControlColourMethod.NameOrAlias = (Ixritra.GX.Controls.ListItemEnum)1;
         // 
         // comboBoxControlDisplayMethod
         // 
         resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
         this.comboBoxControlDisplayMethod.DataSource = null;
         this.comboBoxControlDisplayMethod.DefaultValue = "";
         this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
         this.comboBoxControlDisplayMethod.Force = true;
         this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
         this.comboBoxControlDisplayMethod.NameOrAlias = (Ixritra.GX.Controls.ListItemEnum)1;
         this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
         // 
         // fileEditControlGrid
         // 
         resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
         this.fileEditControlGrid.BrowseListItems = null;
         this.fileEditControlGrid.ErrorProviderBuddy = null;
         this.fileEditControlGrid.FileMustExist = (Ixritra.GX.Controls.FileMustExistEnum)0;
         this.fileEditControlGrid.FileOpenSave = (Ixritra.GX.Controls.FileOpenSaveEnum)1;
         this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            (Ixritra.GX.Controls.Helpers.FileFilters)(-1)};
         this.fileEditControlGrid.Name = "fileEditControlGrid";
         this.fileEditControlGrid.RequiredFileExtension = "";
         // 
         // checkBoxControlDepthsSign
         // 
         resources.ApplyResources(this.checkBoxControlDepthsSign, "checkBoxControlDepthsSign");
         this.checkBoxControlDepthsSign.ErrorProviderBuddy = null;
         this.checkBoxControlDepthsSign.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)1;
         this.checkBoxControlDepthsSign.Name = "checkBoxControlDepthsSign";
         this.checkBoxControlDepthsSign.RealMaximumSize = new System.Drawing.Size(0, 0);
         this.checkBoxControlDepthsSign.RealMinimumSize = new System.Drawing.Size(0, 0);
         this.checkBoxControlDepthsSign.CheckedChanged += new System.EventHandler(this.checkBoxControlDepthsSign_CheckedChanged);
         // 
         // comboBoxControlDepths
         // 
         resources.ApplyResources(this.comboBoxControlDepths, "comboBoxControlDepths");
         this.comboBoxControlDepths.DataSource = null;
         this.comboBoxControlDepths.DefaultValue = "Elevation";
         this.comboBoxControlDepths.ErrorProviderBuddy = null;
         this.comboBoxControlDepths.Force = true;
         this.comboBoxControlDepths.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.comboBoxControlDepths.Name = "comboBoxControlDepths";
         this.comboBoxControlDepths.NameOrAlias = (Ixritra.GX.Controls.ListItemEnum)0;
         this.comboBoxControlDepths.Required = true;
         this.comboBoxControlDepths.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDepths_SelectedValueChanged);
         // 
         // comboBoxControlElevation
         // 
         resources.ApplyResources(this.comboBoxControlElevation, "comboBoxControlElevation");
         this.comboBoxControlElevation.DataSource = null;
         this.comboBoxControlElevation.DefaultValue = "";
         this.comboBoxControlElevation.ErrorProviderBuddy = null;
         this.comboBoxControlElevation.Force = true;
         this.comboBoxControlElevation.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)2;
         this.comboBoxControlElevation.Name = "comboBoxControlElevation";
         this.comboBoxControlElevation.NameOrAlias = (Ixritra.GX.Controls.ListItemEnum)1;
         this.comboBoxControlElevation.SelectedValueChanged += new System.EventHandler(this.comboBoxControlElevation_SelectedValueChanged);
         // 
         // m_panelButtons
         // 
         resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
         this.m_panelButtons.Controls.Add(this.m_btnOK);
         this.m_panelButtons.Controls.Add(this.m_btnCancel);
         this.m_panelButtons.Name = "m_panelButtons";
         this.m_panelButtons.RealMinimumSize = new System.Drawing.Size(0, 43);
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
         // labelControlLineLength
         // 
         resources.ApplyResources(this.labelControlLineLength, "labelControlLineLength");
         this.labelControlLineLength.Name = "labelControlLineLength";
         // 
         // labelControl5
         // 
         resources.ApplyResources(this.labelControl5, "labelControl5");
         this.labelControl5.Name = "labelControl5";
         // 
         // groupBoxControlData
         // 
         resources.ApplyResources(this.groupBoxControlData, "groupBoxControlData");
         this.groupBoxControlData.Controls.Add(this.collapsePanelButtonControlVerticalExtents);
         this.groupBoxControlData.Controls.Add(this.comboBoxControlDepths);
         this.groupBoxControlData.Controls.Add(this.labelControlDepths);
         this.groupBoxControlData.Controls.Add(this.comboBoxControlData);
         this.groupBoxControlData.Controls.Add(this.m_lblData);
         this.groupBoxControlData.Controls.Add(this.comboBoxControlElevation);
         this.groupBoxControlData.Controls.Add(this.checkBoxControlDepthsSign);
         this.groupBoxControlData.Controls.Add(this.labelControlElevation);
         this.groupBoxControlData.Name = "groupBoxControlData";
         this.groupBoxControlData.SeparatorLook = true;
         this.groupBoxControlData.TabStop = false;
         // 
         // collapsePanelButtonControlVerticalExtents
         // 
         resources.ApplyResources(this.collapsePanelButtonControlVerticalExtents, "collapsePanelButtonControlVerticalExtents");
         this.collapsePanelButtonControlVerticalExtents.CollapsePanel = this.collapsePanelControlVerticalExtents;
         this.collapsePanelButtonControlVerticalExtents.Name = "collapsePanelButtonControlVerticalExtents";
         // 
         // collapsePanelControlVerticalExtents
         // 
         resources.ApplyResources(this.collapsePanelControlVerticalExtents, "collapsePanelControlVerticalExtents");
         this.collapsePanelControlVerticalExtents.Controls.Add(this.groupBoxControlVerticalExtents);
         this.collapsePanelControlVerticalExtents.Name = "collapsePanelControlVerticalExtents";
         // 
         // groupBoxControlVerticalExtents
         // 
         resources.ApplyResources(this.groupBoxControlVerticalExtents, "groupBoxControlVerticalExtents");
         this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlBottomElevation);
         this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlTopElevation);
         this.groupBoxControlVerticalExtents.Controls.Add(label8);
         this.groupBoxControlVerticalExtents.Controls.Add(label9);
         this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlExtent);
         this.groupBoxControlVerticalExtents.Controls.Add(this.labelControlExt);
         this.groupBoxControlVerticalExtents.Name = "groupBoxControlVerticalExtents";
         this.groupBoxControlVerticalExtents.TabStop = false;
         // 
         // labelControlBottomElevation
         // 
         resources.ApplyResources(this.labelControlBottomElevation, "labelControlBottomElevation");
         this.labelControlBottomElevation.Name = "labelControlBottomElevation";
         // 
         // labelControlTopElevation
         // 
         resources.ApplyResources(this.labelControlTopElevation, "labelControlTopElevation");
         this.labelControlTopElevation.Name = "labelControlTopElevation";
         // 
         // labelControlExtent
         // 
         resources.ApplyResources(this.labelControlExtent, "labelControlExtent");
         this.labelControlExtent.Name = "labelControlExtent";
         // 
         // labelControlExt
         // 
         resources.ApplyResources(this.labelControlExt, "labelControlExt");
         this.labelControlExt.Name = "labelControlExt";
         // 
         // labelControlDepths
         // 
         this.labelControlDepths.BuddyControl = this.comboBoxControlDepths;
         resources.ApplyResources(this.labelControlDepths, "labelControlDepths");
         this.labelControlDepths.Name = "labelControlDepths";
         // 
         // m_lblData
         // 
         this.m_lblData.BuddyControl = this.comboBoxControlData;
         resources.ApplyResources(this.m_lblData, "m_lblData");
         this.m_lblData.Name = "m_lblData";
         // 
         // labelControlElevation
         // 
         this.labelControlElevation.BuddyControl = this.comboBoxControlElevation;
         resources.ApplyResources(this.labelControlElevation, "labelControlElevation");
         this.labelControlElevation.Name = "labelControlElevation";
         // 
         // labelControlViewBottom
         // 
         resources.ApplyResources(this.labelControlViewBottom, "labelControlViewBottom");
         this.labelControlViewBottom.Name = "labelControlViewBottom";
         // 
         // labelControlViewTop
         // 
         resources.ApplyResources(this.labelControlViewTop, "labelControlViewTop");
         this.labelControlViewTop.Name = "labelControlViewTop";
         // 
         // labelControlViewExtent
         // 
         resources.ApplyResources(this.labelControlViewExtent, "labelControlViewExtent");
         this.labelControlViewExtent.Name = "labelControlViewExtent";
         // 
         // ini
         // 
         this.ini.ContainerControl = this;
         this.ini.GroupName = "SECTION";
         this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
         this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
         realParameter1.BuddyControl = this.editRealControlCellSizeX;
         realParameter1.DefaultValue = -1.0E+32;
         realParameter1.HelpDescription = "(none)";
         realParameter1.Name = "CELLSIZE_X";
         realParameter2.BuddyControl = this.editRealControlCellSizeZ;
         realParameter2.DefaultValue = -1.0E+32;
         realParameter2.HelpDescription = "(none)";
         realParameter2.Name = "CELLSIZE_Z";
         realParameter3.BuddyControl = null;
         realParameter3.DefaultValue = 0.0;
         realParameter3.HelpDescription = "(none)";
         realParameter3.Name = "WINDOW_START";
         realParameter4.BuddyControl = null;
         realParameter4.DefaultValue = 0.0;
         realParameter4.HelpDescription = "(none)";
         realParameter4.Name = "WINDOW_END";
         this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
            realParameter1,
            realParameter2,
            realParameter3,
            realParameter4};
         stringParameter1.BuddyControl = this.comboBoxControlData;
         stringParameter1.DefaultValue = "";
         stringParameter1.HelpDescription = "(none)";
         stringParameter1.Name = "DATA";
         stringParameter2.BuddyControl = this.fileEditControlColourTable;
         stringParameter2.DefaultValue = "";
         stringParameter2.HelpDescription = "(none)";
         stringParameter2.Name = "TABLE";
         stringParameter3.BuddyControl = this.comboBoxControlColourMethod;
         stringParameter3.DefaultValue = "3";
         stringParameter3.HelpDescription = "(none)";
         stringParameter3.Name = "METHOD";
         stringParameter4.BuddyControl = this.comboBoxControlDisplayMethod;
         stringParameter4.DefaultValue = "MINCURV_GRIDDING";
         stringParameter4.HelpDescription = "(none)";
         stringParameter4.Name = "DISPLAY_METHOD";
         stringParameter5.BuddyControl = this.fileEditControlGrid;
         stringParameter5.DefaultValue = "";
         stringParameter5.HelpDescription = "(none)";
         stringParameter5.Name = "GRID";
         this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter1,
            stringParameter2,
            stringParameter3,
            stringParameter4,
            stringParameter5};
         // 
         // iniCDI
         // 
         this.iniCDI.ContainerControl = this;
         this.iniCDI.GroupName = "CDI";
         this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
         intParameter1.BuddyControl = this.checkBoxControlDepthsSign;
         intParameter1.DefaultValue = 0;
         intParameter1.HelpDescription = "(none)";
         intParameter1.Name = "NEGATIVE_DEPTHS_DOWN";
         this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
            intParameter1};
         this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
         stringParameter6.BuddyControl = this.comboBoxControlDepths;
         stringParameter6.DefaultValue = "Depth";
         stringParameter6.HelpDescription = "(none)";
         stringParameter6.Name = "DEPTH_ARRAY_CHAN";
         stringParameter7.BuddyControl = this.comboBoxControlElevation;
         stringParameter7.DefaultValue = "Elevation";
         stringParameter7.HelpDescription = "(none)";
         stringParameter7.Name = "ELEVATION_CHAN";
         this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter6,
            stringParameter7};
         // 
         // labelControlCurrentLine
         // 
         resources.ApplyResources(this.labelControlCurrentLine, "labelControlCurrentLine");
         this.labelControlCurrentLine.Name = "labelControlCurrentLine";
         // 
         // labelControlLine
         // 
         resources.ApplyResources(this.labelControlLine, "labelControlLine");
         this.labelControlLine.Name = "labelControlLine";
         // 
         // collapsePanelButtonControlHorizontalExtents
         // 
         resources.ApplyResources(this.collapsePanelButtonControlHorizontalExtents, "collapsePanelButtonControlHorizontalExtents");
         this.collapsePanelButtonControlHorizontalExtents.CollapsePanel = this.collapsePanelControlHorizontalExtents;
         this.collapsePanelButtonControlHorizontalExtents.Name = "collapsePanelButtonControlHorizontalExtents";
         // 
         // collapsePanelControlHorizontalExtents
         // 
         resources.ApplyResources(this.collapsePanelControlHorizontalExtents, "collapsePanelControlHorizontalExtents");
         this.collapsePanelControlHorizontalExtents.Controls.Add(this.groupBoxControlHorizontalExtents);
         this.collapsePanelControlHorizontalExtents.Name = "collapsePanelControlHorizontalExtents";
         // 
         // groupBoxControlHorizontalExtents
         // 
         resources.ApplyResources(this.groupBoxControlHorizontalExtents, "groupBoxControlHorizontalExtents");
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlEndPoint);
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlStartPoint);
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlViewBottom);
         this.groupBoxControlHorizontalExtents.Controls.Add(label5);
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlViewTop);
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlWindowLength);
         this.groupBoxControlHorizontalExtents.Controls.Add(label2);
         this.groupBoxControlHorizontalExtents.Controls.Add(label6);
         this.groupBoxControlHorizontalExtents.Controls.Add(label1);
         this.groupBoxControlHorizontalExtents.Controls.Add(label4);
         this.groupBoxControlHorizontalExtents.Controls.Add(this.labelControlViewExtent);
         this.groupBoxControlHorizontalExtents.Controls.Add(label7);
         this.groupBoxControlHorizontalExtents.Name = "groupBoxControlHorizontalExtents";
         this.groupBoxControlHorizontalExtents.TabStop = false;
         // 
         // labelControlEndPoint
         // 
         resources.ApplyResources(this.labelControlEndPoint, "labelControlEndPoint");
         this.labelControlEndPoint.Name = "labelControlEndPoint";
         // 
         // labelControlStartPoint
         // 
         resources.ApplyResources(this.labelControlStartPoint, "labelControlStartPoint");
         this.labelControlStartPoint.Name = "labelControlStartPoint";
         // 
         // labelControlWindowLength
         // 
         resources.ApplyResources(this.labelControlWindowLength, "labelControlWindowLength");
         this.labelControlWindowLength.Name = "labelControlWindowLength";
         // 
         // labelControl2
         // 
         resources.ApplyResources(this.labelControl2, "labelControl2");
         this.labelControl2.Name = "labelControl2";
         // 
         // labelControlCurrentView
         // 
         resources.ApplyResources(this.labelControlCurrentView, "labelControlCurrentView");
         this.labelControlCurrentView.Name = "labelControlCurrentView";
         // 
         // collapsePanelButtonControlDisplayOptions
         // 
         resources.ApplyResources(this.collapsePanelButtonControlDisplayOptions, "collapsePanelButtonControlDisplayOptions");
         this.collapsePanelButtonControlDisplayOptions.CollapsePanel = this.collapsePanelControlDisplayOptions;
         this.collapsePanelButtonControlDisplayOptions.Name = "collapsePanelButtonControlDisplayOptions";
         // 
         // collapsePanelControlDisplayOptions
         // 
         resources.ApplyResources(this.collapsePanelControlDisplayOptions, "collapsePanelControlDisplayOptions");
         this.collapsePanelControlDisplayOptions.Controls.Add(this.groupBoxControlDisplayOptions);
         this.collapsePanelControlDisplayOptions.Name = "collapsePanelControlDisplayOptions";
         // 
         // groupBoxControlDisplayOptions
         // 
         resources.ApplyResources(this.groupBoxControlDisplayOptions, "groupBoxControlDisplayOptions");
         this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlMethod);
         this.groupBoxControlDisplayOptions.Controls.Add(this.comboBoxControlColourMethod);
         this.groupBoxControlDisplayOptions.Controls.Add(this.fileEditControlColourTable);
         this.groupBoxControlDisplayOptions.Controls.Add(this.m_lblColourTable);
         this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlGrid);
         this.groupBoxControlDisplayOptions.Controls.Add(this.fileEditControlGrid);
         this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlCellSizeZ);
         this.groupBoxControlDisplayOptions.Controls.Add(this.editRealControlCellSizeZ);
         this.groupBoxControlDisplayOptions.Controls.Add(this.labelControlCellSizeX);
         this.groupBoxControlDisplayOptions.Controls.Add(this.editRealControlCellSizeX);
         this.groupBoxControlDisplayOptions.Controls.Add(this.btnAdvanced);
         this.groupBoxControlDisplayOptions.GrowthAnchorFamilyBehaviour = (Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour)3;
         this.groupBoxControlDisplayOptions.Name = "groupBoxControlDisplayOptions";
         this.groupBoxControlDisplayOptions.TabStop = false;
         // 
         // labelControlMethod
         // 
         this.labelControlMethod.BuddyControl = this.comboBoxControlColourMethod;
         resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
         this.labelControlMethod.Name = "labelControlMethod";
         // 
         // m_lblColourTable
         // 
         this.m_lblColourTable.BuddyControl = this.fileEditControlColourTable;
         resources.ApplyResources(this.m_lblColourTable, "m_lblColourTable");
         this.m_lblColourTable.Name = "m_lblColourTable";
         // 
         // labelControlGrid
         // 
         this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
         resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
         this.labelControlGrid.Name = "labelControlGrid";
         // 
         // labelControlCellSizeZ
         // 
         this.labelControlCellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
         resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
         this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
         // 
         // labelControlCellSizeX
         // 
         this.labelControlCellSizeX.BuddyControl = this.editRealControlCellSizeX;
         resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
         this.labelControlCellSizeX.Name = "labelControlCellSizeX";
         // 
         // btnAdvanced
         // 
         resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
         this.btnAdvanced.BackColor = System.Drawing.SystemColors.Control;
         this.btnAdvanced.Name = "btnAdvanced";
         this.btnAdvanced.RealMaximumSize = new System.Drawing.Size(1000, 23);
         this.btnAdvanced.RealMinimumSize = new System.Drawing.Size(20, 23);
         this.btnAdvanced.UseVisualStyleBackColor = true;
         this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
         // 
         // labelControlDisplayMethod
         // 
         this.labelControlDisplayMethod.BuddyControl = this.comboBoxControlDisplayMethod;
         resources.ApplyResources(this.labelControlDisplayMethod, "labelControlDisplayMethod");
         this.labelControlDisplayMethod.Name = "labelControlDisplayMethod";
         // 
         // groupBoxControlDisplay
         // 
         resources.ApplyResources(this.groupBoxControlDisplay, "groupBoxControlDisplay");
         this.groupBoxControlDisplay.Controls.Add(this.comboBoxControlDisplayMethod);
         this.groupBoxControlDisplay.Controls.Add(this.collapsePanelButtonControlDisplayOptions);
         this.groupBoxControlDisplay.Controls.Add(this.labelControlDisplayMethod);
         this.groupBoxControlDisplay.Name = "groupBoxControlDisplay";
         this.groupBoxControlDisplay.SeparatorLook = true;
         this.groupBoxControlDisplay.TabStop = false;
         // 
         // DisplayCrookedSectionData
         // 
         this.AcceptButton = this.m_btnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.m_btnCancel;
         this.Controls.Add(this.collapsePanelControlVerticalExtents);
         this.Controls.Add(this.collapsePanelControlDisplayOptions);
         this.Controls.Add(this.groupBoxControlDisplay);
         this.Controls.Add(this.labelControlCurrentView);
         this.Controls.Add(this.labelControl2);
         this.Controls.Add(this.collapsePanelControlHorizontalExtents);
         this.Controls.Add(this.collapsePanelButtonControlHorizontalExtents);
         this.Controls.Add(this.groupBoxControlData);
         this.Controls.Add(this.labelControlCurrentLine);
         this.Controls.Add(this.m_panelButtons);
         this.Controls.Add(this.labelControlLineLength);
         this.Controls.Add(this.labelControl5);
         this.Controls.Add(this.labelControlLine);
         this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_DisplayCrookedSectionData";
         this.Name = "DisplayCrookedSectionData";
         this.m_panelButtons.ResumeLayout(false);
         this.groupBoxControlData.ResumeLayout(false);
         this.groupBoxControlData.PerformLayout();
         this.collapsePanelControlVerticalExtents.ResumeLayout(false);
         this.groupBoxControlVerticalExtents.ResumeLayout(false);
         this.groupBoxControlVerticalExtents.PerformLayout();
         this.collapsePanelControlHorizontalExtents.ResumeLayout(false);
         this.groupBoxControlHorizontalExtents.ResumeLayout(false);
         this.groupBoxControlHorizontalExtents.PerformLayout();
         this.collapsePanelControlDisplayOptions.ResumeLayout(false);
         this.groupBoxControlDisplayOptions.ResumeLayout(false);
         this.groupBoxControlDisplayOptions.PerformLayout();
         this.groupBoxControlDisplay.ResumeLayout(false);
         this.groupBoxControlDisplay.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
	}
}
