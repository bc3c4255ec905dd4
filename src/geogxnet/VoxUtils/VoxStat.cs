/*
 * Lets the user pick a voxel file, then either writes a plain-text report of that voxel's
 * geometry, georeferencing and statistics, or runs a loop of property, modify, statistics,
 * histogram and coordinate-system dialogs. All data passes through CSYS settings in the VOXSTAT
 * group, with IPJSET also read in one path. HAVEFILE and MODIFYONLY decide whether the picker is
 * shown and whether the loop starts in Modify. VOXEL names the file that every later step reopens.
 * LoadVoxelProperties publishes geometry and statistics there for the other dialogs and sets
 * bThematic, which the Stats state reads. Run is the entry point: it reads the entry flags, shows
 * or skips the picker, and then Execute validates, stores VOXEL and starts the report or the
 * dialog loop.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using VOXTYPE = System.Int32;
using GEODIR = System.Int32;
using GEOVAR = System.Double;
using INI = Ixritra.GX.Controls.INI;

namespace Ixritra.GX.VoxUtils
{
	[Translation("core", "GX/Voxel")]
	public class VoxStat : BaseForm
	{
        /// <summary>
        /// Set from the VOXSTAT HAVEFILE flag; when true in interactive mode, Run skips the file
        /// picker and goes straight to Execute.
        /// </summary>
        private bool bHaveFile;
        /// <summary>
        /// Set from the MODIFYONLY flag; makes the dialog loop load properties and start in the
        /// Modify state instead of Properties.
        /// </summary>
        private bool bModifyOnly;
        /// <summary>
        /// Written by LoadVoxelProperties from the voxel's thematic flag; the Stats state then
        /// shows thematic info instead of the statistics dialog.
        /// </summary>
        private bool bThematic;
        /// <summary>
        /// Passed to VoxelProperties as NeedBackButton; set whenever HAVEFILE was not given or the
        /// picker is shown.
        /// </summary>
        private bool bBackButtonNeeded;

		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		/// <summary>
		/// Binds the VOXEL string parameter of group VOXSTAT to the file control; refreshed from
		/// settings in non-interactive runs and synced to disk by the OK handler.
		/// </summary>
		private INI ini;
		private LabelControl labelControlFilename;
		private FileEditControl fileEditControlFilename;

        /// <summary>
        /// States of the dialog loop in ExecuteVoxelStatsInInteractiveMode; each case there shows
        /// one dialog and picks the next state from the button that closed it.
        /// </summary>
        enum GXStates
        {
            None,
            Exit,
            Back,
            Modify,
            Stats,
            Properties,
            CoordSysWizard,
            DisplayHistogram
        }

		public VoxStat()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so the controls exist when they are translated.
			base.TranslateControls ();
		}

		public VoxStat (System.IntPtr pGeo):base(pGeo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			base.TranslateControls ();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Translated GUI

		/// <summary>
		/// Translation and base initialization both run between the grow start and end calls, with
		/// translation first.
		/// </summary>
		protected override void InitializeForm()
		{
			this.StartGrowFormDuringTranslation ();
			this.TranslateControls ();
			base.InitializeForm ();
		    EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Adds no checks of its own; the result is false whenever the base validation fails, and
		/// the base fills strINIError.
		/// </summary>
		public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
		{
			bool bResult = true;

			if (!base.bValidateDialog (ref strINIError, bUseErrorProvider))
			{
				bResult = false;
			}

			return bResult;
		}
		#endregion

		/// <summary>
		/// Entry point: reads the entry flags, shows the picker only when interactive and no file
		/// was given, then runs Execute only if the result is OK. An ApplicationException with an
		/// empty message is treated as a quiet cancel, one with a message aborts with it, and any
		/// other exception aborts with a wrapped failure message. Exceptions from Execute abort
		/// only when they carry a message.
		/// </summary>
		[CGX]
		public void Run ()
		{
			DialogResult	ret = DialogResult.OK;
			try
			{
				InitializeForm ();
				GetEntryPointInfo ();
				if (CSYS.iInteractive () != 0)
				{
					if ( !bHaveFile )
					{
						// The flag is set before the picker is shown, so the Properties dialog
						// later offers a way back to it.
						bBackButtonNeeded = true;
						ret = this.ShowDialog();
					}
					else
					{
						// The file already came from the caller, so the picker is not shown; its
						// Required flag is cleared before Execute validates the dialog.
						fileEditControlFilename.Required = false;
						ret = DialogResult.OK;
					}
				}
				else
				{
					// In non-interactive mode the controls are filled from the stored settings, so
					// Execute validates and reads VOXEL from them.
					ini.RefreshControls ();
				}
			}
			catch (ApplicationException e)
			{
				if (e.Message.Length > 0)
				{
					CSYS.Abort (e.Message);
				}
				else
				{
					ret = DialogResult.Cancel;
				}
			}
			catch (Exception e)
			{
				CSYS.Abort (CreateGXFailureMessage (e.Message));
			}

			if (ret == DialogResult.OK)
			{
				try
				{
					Execute ();	
				}
				catch (Exception e)
				{
					if (e.Message.Length > 0) 
					{
						CSYS.Abort (e.Message);
					}
				}
			}
		}

		/// <summary>
		/// Reads the one-shot HAVEFILE and MODIFYONLY flags and resets each to 0 once it is seen,
		/// so a later run does not inherit them. A value of Data.IntDummy or 0 counts as not set.
		/// When HAVEFILE is set, MODIFIED is also reset to 0.
		/// </summary>
		private void GetEntryPointInfo()
		{
			int iHaveFile = CSYS.iGetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("HAVEFILE"));
			int iModify = CSYS.iGetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("MODIFYONLY"));
			if (iHaveFile != Data.IntDummy && iHaveFile != 0)
			{
				bHaveFile = true;
				CSYS.SetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("HAVEFILE"), 0);
				int iMod = 0;
				CSYS.SetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("MODIFIED"), iMod);
			}
			else
			{
				bBackButtonNeeded = true;	
			}
			if (iModify != Data.IntDummy && iModify != 0)
			{
				bModifyOnly = true;
				CSYS.SetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("MODIFYONLY"), 0);
			}
		}

		/// <summary>
		/// A validation failure aborts with the collected error text. Otherwise the control's full
		/// path is stored as VOXEL, which every later step reads back.
		/// </summary>
		private void Execute()
		{
			string sError = string.Empty;
		
			if ( !bValidateDialog (ref sError, false) )
			{
				CSYS.Abort (sError);
			}

			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"),fileEditControlFilename.strFullFilePath());
			
			ExecuteVoxelStatsInInteractiveMode ();		
		}

		void ExecuteVoxelStatsInInteractiveMode()
		{
			// This projection object is shared by the Modify, Properties and CoordSysWizard
			// states, so edits made in one are seen by the next.
			CIPJ hIPJ = CIPJ.Create();
			GXStates state = GXStates.Properties;

			// When a STATS file name was supplied, only the report is written and no dialogs are
			// shown.
			if (!WriteStatsToFile ())
			{
				bool coordSysWizardFired = false;
				// Save entry values if modifying.
				if (bModifyOnly)
				{
					// The sentinels (-1e+32 for reals, -2147483647 for ints, empty for strings)
					// mark values that were never saved, so the restore step skips them.
					string csCellX = string.Empty;
					string csCellY = string.Empty;
					string csCellZ = string.Empty;
					double rRealOX = -1e+32;
					double rRealOY = -1e+32;
					double rRealOZ = -1e+32;
					double rRealRX = -1e+32;
					double rRealRY = -1e+32;
					double rRealRZ = -1e+32;
					int iRef = -2147483647;
					int iInv = -2147483647;

					// Outside interactive mode, the caller's DX..INV settings are saved first
					// because LoadVoxelProperties overwrites them from the file. They are put back
					// afterwards, so caller-supplied values win. Example: X0 was 1000, the load
					// writes the file's origin, and the restore writes 1000 back.
					if (CSYS.iInteractive () == 0)
					{
						SaveStateOfModifyVoxelParameters(ref csCellX, ref csCellY, ref csCellZ, ref rRealOX, ref rRealOY, ref rRealOZ, ref rRealRX, ref rRealRY, ref rRealRZ, out iRef, out iInv);
					}

					LoadVoxelProperties(hIPJ);

					if (CSYS.iInteractive () == 0)
					{
						RestoreModifyVoxelParametersIfSetByUser(hIPJ, csCellX, csCellY, csCellZ, rRealOX, rRealOY, rRealOZ, rRealRX, rRealRY, rRealRZ, iRef, iInv);
					}

					state = GXStates.Modify;
				}

    			// Read once here and read again only after the Back state re-shows the picker.
    			string loadedVoxelFilename = string.Empty;
				CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref loadedVoxelFilename);
				while (state != GXStates.Exit)
				{
					switch (state)
					{
						case GXStates.Back:
							// Re-shows this form. On OK the handler has already synced VOXEL to
							// disk, so it is re-read and properties are reloaded; any other result
							// ends the loop.
							DialogResult result = ShowDialog ();
							if (result == DialogResult.OK)
							{
								CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref loadedVoxelFilename);
								state = GXStates.Properties;
							}
							else
							{
								return;
							}
						break;

						case GXStates.DisplayHistogram:
							// After the histogram closes, control returns to the statistics
							// dialog.
							CGUI.VoxelStatHist (loadedVoxelFilename);
							state = GXStates.Stats;
						break;

						case GXStates.Modify:
							VoxelModify voxelModify = new VoxelModify (hIPJ);
							// Tells the modify dialog whether the coordinate-system wizard has
							// already run in this loop.
							voxelModify.IsComingFromCoordSysWizard = coordSysWizardFired;
							voxelModify.Run ();
							if (IsCancelRequested (voxelModify.DialogResult))
							{
								return;
							}

							if (voxelModify.CoordinateSystemRequested)
							{
								state = GXStates.CoordSysWizard;
							}
							else
							{
								state = GXStates.Properties;
							}
						break;

						case GXStates.Properties:
							// Properties are reloaded on every visit so edits from Modify or the
							// wizard are shown. The Stats button wins over Back, and Back wins
							// over OK, which leads to Modify. Any other non-cancel result leaves
							// the state at Properties, so the dialog reopens.
							LoadVoxelProperties (hIPJ);
							var voxelProperties = new VoxelProperties ();
							// Modification is offered only when the licence right is held.
							voxelProperties.CanModifyVoxel = Rights.HaveLicenseRight (Ixritra.Core.Rights.Right.IxritraVoxelTools);
							voxelProperties.NeedBackButton = bBackButtonNeeded;
							voxelProperties.Run ();
							if (IsCancelRequested (voxelProperties.DialogResult))
							{
								return;
							}
							if (voxelProperties.IsStatsButtonPressed)
							{
								state = GXStates.Stats;
							}
							else if (voxelProperties.IsBackButtonPressed)
							{
								state = GXStates.Back;
							}
							else if (voxelProperties.DialogResult == DialogResult.OK)
							{
								state = GXStates.Modify;
							}
						break;

						case GXStates.Stats:
							// Uses the flag set by the latest LoadVoxelProperties; Stats is
							// entered only from Properties or the histogram, so that load has
							// already run.
							if (bThematic)
							{
								ShowThematicVoxelInfo ();
								state = GXStates.Properties;
							}
							else
							{
								VoxelStats voxelStats = new VoxelStats ();
								voxelStats.Run ();
								if (IsCancelRequested (voxelStats.DialogResult))
								{
									return;
								}
								// Both flags are tested in turn, so a histogram request overrides
								// a back request. If neither is set, the state stays Stats and the
								// dialog reopens.
								if (voxelStats.BackRequested)
								{
									state = GXStates.Properties;
								}
								if (voxelStats.ShowHistogramRequested)
								{
									state = GXStates.DisplayHistogram;
								}
							}
						break;

						case GXStates.CoordSysWizard:
							// The flag persists for the rest of the loop and is handed to every
							// later VoxelModify.
							coordSysWizardFired = true;
							CGUI.iCoordSysWizard (hIPJ, 1, 0, "Coordinate System", loadedVoxelFilename);
							state = GXStates.Modify;
						break;
					}
				}
				
				if (hIPJ != null)
				{
					hIPJ.Dispose ();
					hIPJ = null;
				}
			}
		}
		
		/// <summary>
		/// Writes back each saved value that is not its sentinel or blank. The projection is
		/// rebuilt from the five IPJSET strings only when the first one is non-blank.
		/// </summary>
		static void RestoreModifyVoxelParametersIfSetByUser (CIPJ hIPJ, string sCellX, string sCellY, string sCellZ, double rRealOX, double rRealOY, 
		                                                     double rRealOZ, double rRealRX, double rRealRY, double rRealRZ, int iRef, int iInv)
		{
			string S1PCS = string.Empty;
			string S2PCS = string.Empty;
			string S3PCS = string.Empty;
			string S4PCS = string.Empty;
			string S5PCS = string.Empty;

			CSYS.GtString (TranslateForm._n("IPJSET"), TranslateForm._n("S1PCS"), ref S1PCS);
			CSYS.GtString (TranslateForm._n("IPJSET"), TranslateForm._n("S2PCS"), ref S2PCS);
			CSYS.GtString (TranslateForm._n("IPJSET"), TranslateForm._n("S3PCS"), ref S3PCS);
			CSYS.GtString (TranslateForm._n("IPJSET"), TranslateForm._n("S4PCS"), ref S4PCS);
			CSYS.GtString (TranslateForm._n("IPJSET"), TranslateForm._n("S5PCS"), ref S5PCS);
			
			if (!string.IsNullOrWhiteSpace(S1PCS))
			{
				hIPJ.SetGXF (S1PCS, S2PCS, S3PCS, S4PCS, S5PCS);
			}

			if (!string.IsNullOrWhiteSpace(sCellX))
			{
				CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DX"), sCellX);
			}

			if (!string.IsNullOrWhiteSpace(sCellY))
			{
				CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DY"), sCellY);
			}

			if (!string.IsNullOrWhiteSpace(sCellZ))
			{
				CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DZ"), sCellZ);
			}

			if (rRealOX != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("X0"), rRealOX);
			}

			if (rRealOY != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("Y0"), rRealOY);
			}

			if (rRealOZ != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("Z0"), rRealOZ);
			}

			if (rRealRX != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RX"), rRealRX);
			}

			if (rRealRY != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RY"), rRealRY);
			}

			if (rRealRZ != -1e+32)
			{
				CSYS.SetReal(TranslateForm._n("VOXSTAT"), TranslateForm._n("RZ"), rRealRZ);
			}

			if (iRef != -2147483647)
			{
				CSYS.SetInt(TranslateForm._n("VOXSTAT"), TranslateForm._n("REF"), iRef);
			}

			if (iInv != -2147483647)
			{
				CSYS.SetInt(TranslateForm._n("VOXSTAT"), TranslateForm._n("INV"), iInv);
			}
		}

		/// <summary>
		/// Copies the current DX/DY/DZ strings, X0/Y0/Z0 and RX/RY/RZ reals, and the REF and INV
		/// ints into the caller's variables, replacing the sentinels with whatever CSYS returns.
		/// </summary>
		static void SaveStateOfModifyVoxelParameters(ref string sCellX, ref string sCellY, ref string sCellZ, ref double rRealOX, ref double rRealOY, 
		                                             ref double rRealOZ, ref double rRealRX, ref double rRealRY, ref double rRealRZ, out int iRef, out int iInv)
		{
			// Save xyz cell size
			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DX"), ref sCellX);
			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DY"), ref sCellY);
			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DZ"), ref sCellZ);

			// position
			rRealOX = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("X0"));
			rRealOY = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("Y0"));
			rRealOZ = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("Z0"));

			// orientation
			rRealRX = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("RX"));
			rRealRY = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("RY"));
			rRealRZ = CSYS.rGetReal (TranslateForm._n("VOXSTAT"), TranslateForm._n("RZ"));

			// reference surface
			iRef = CSYS.iGetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("REF"));

			// Z Direction
			iInv = CSYS.iGetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("INV"));
		}

		/// <summary>
		/// A result of None also counts as cancel, as does Cancel itself.
		/// </summary>
		private bool IsCancelRequested (DialogResult dialogResult)
		{
			return (dialogResult == DialogResult.Cancel) || (dialogResult == DialogResult.None);
		}
		
		/// <summary>
		/// Returns false without touching any file when no STATS name is set. Otherwise it opens
		/// VOXEL, works out the origin, angles and cell sizes, writes the report to the STATS file,
		/// and also stores the statistics strings under VOXSTAT, then returns true.
		/// </summary>
		private bool WriteStatsToFile()
		{		
			// All we need are the filenames to the voxel and stats files

			string sStats = string.Empty;
			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("STATS"), ref sStats);
			// STATS is cleared right after it is read, so the report request is one-shot.
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("STATS"), "");

			if (CSTR.iStrlen(sStats) <= 0)
			{
				return (false);
			}

			CVOX hVox = null;
			CIPJ hIPJ = null;
			CIPJ hIPJNoOrient = null;
			CPJ hPJ = null;
			CST hStats = null;
			CWA hWA = null;

			string sVoxel = string.Empty;
			
			string sDX = string.Empty;
			string sDY = string.Empty;
			string sDZ = string.Empty;

			string sStr = string.Empty;
			string sString = string.Empty;

			VOXTYPE iType = Data.IntDummy;

			int ix = Data.IntDummy;
			int iy = Data.IntDummy;
			int ixy = Data.IntDummy;
			int iz = Data.IntDummy;
			int iMap = Data.IntDummy;
			
			GEOVAR x = Data.DoubleDummy;
			GEOVAR y = Data.DoubleDummy;
			GEOVAR z = Data.DoubleDummy;

			GEOVAR rx = Data.DoubleDummy;
			GEOVAR ry = Data.DoubleDummy;
			GEOVAR rz = Data.DoubleDummy;

			GEOVAR cx = Data.DoubleDummy;
			GEOVAR cy = Data.DoubleDummy;
			GEOVAR cz = Data.DoubleDummy;

			GEOVAR ax = Data.DoubleDummy;
			GEOVAR ay = Data.DoubleDummy;
			GEOVAR az = Data.DoubleDummy;

			GEOVAR sx = Data.DoubleDummy;
			GEOVAR sy = Data.DoubleDummy;
			GEOVAR sz = Data.DoubleDummy;
			
			// Get voxel file information

			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref sVoxel);
			// Aborts when VOXEL is empty, because there is no file to report on.
			if (CSTR.iStrlen(sVoxel) == 0)
			{
				CSYS.Abort ("No voxel file specified for ouput to stats file");
			}

			// Open voxel
			// Open IPJ and get transformation information

			hVox = CVOX.Create (sVoxel);
			hIPJ = CIPJ.Create ();
			hVox.GetIPJ (hIPJ);
			hVox.GetInfo (ref iType, ref ix, ref iy, ref ixy, ref iz);
			hVox.GetSimpleLocation (ref cx, ref cy, ref cz, ref rx, ref ry, ref rz);

			// With orientation 4, the origin, angles and scales come from the 3D view. A non-zero
			// simple location is converted from the oriented projection to an unoriented copy and
			// used as the origin. Otherwise the simple location is the origin, with zero angles
			// and unit scales; for example, a location of (100,200,-50) gives an origin of
			// (100,200,-50).
			GEODIR rotate = hIPJ.iGetOrientation ();
			if (rotate == 4)
			{
				hIPJ.Get3DView (ref x, ref y, ref z, ref ax, ref ay, ref az, ref sx, ref sy, ref sz);
				iMap = hIPJ.iIs3DInverted ();
				if (cx != 0.0 || cy != 0.0 || cz != 0.0)
				{
					hIPJNoOrient = CIPJ.Create ();
					hIPJ.Copy (hIPJNoOrient);
					hIPJNoOrient.ClearOrientation ();
					
					hPJ = CPJ.CreateIPJ (hIPJ, hIPJNoOrient);
					hPJ.ConvertXYZ (ref cx, ref cy, ref cz);
					hPJ.Dispose ();
					hIPJNoOrient.Dispose ();

					x = cx; cx = 0;
					y = cy; cy = 0;
					z = cz; cz = 0;
				}
			}
			else
			{
				x = cx; y = cy; z = cz;
				ax = ay = az = 0.0;
				sx = sy = sz = 1.0;
				cx = cy = cz = 0.0;
				iMap = 0;
			}
			// For an inverted Z axis the origin's Z is negated, so 30 becomes -30.
			if (iMap != 0) z = -z;

			// Cell-size strings are built using the scale factors chosen above, which are 1.0 in
			// the unoriented case.
			hVox.IGetCellSizeStrings (ref sDX, ref sDY, ref sDZ, sx, sy, sz);
			hStats = hVox.GetStats ();
			
			// The statistics values are read from the stats object by fixed info indices.
			GEOVAR rValue = hStats.rGetInfo (0);
			GEOVAR rDummy = hStats.rGetInfo (2);

			GEOVAR rvalMin = hStats.rGetInfo (3);
			GEOVAR rvalMax = hStats.rGetInfo (4);

			GEOVAR rMean = hStats.rGetInfo (6);
			GEOVAR rVar = hStats.rGetInfo (11);

			hStats.Dispose ();
			hVox.Dispose ();

			// fill out WA 
			
			hWA = CWA.Create (sStats, 0);

			hWA.Puts (TranslateForm._n("Voxel Information Report"));
			hWA.NewLine ();

			hWA.NewLine ();
			
			// Voxel

			hWA.Puts (TranslateForm._n("   Voxel File : "));

			CSYS.IRelativeFileName (sVoxel, ref sString);
			hWA.Puts (sString);

			hWA.NewLine (); hWA.NewLine (); hWA.NewLine ();

			// Geometry

			hWA.Puts (TranslateForm._n("Geometry")); hWA.NewLine(); hWA.NewLine ();

			sStr = GetDataTypeString (iType);
			// A per-element count other than 1 is appended, for example "FLOAT [Array " plus the
			// formatted 3 plus "]".
			if (ix != 1)
			{
				CSTR.IFormatI (ix, ref sString, 12);
				CSTR.IStrcat (ref sStr, TranslateForm._n(" [Array "));
				CSTR.IStrcat (ref sStr, sString);
				CSTR.IStrcat (ref sStr, "]");
			}
			hWA.Puts (TranslateForm._n("    Data Type : "));hWA.Puts (sStr);hWA.NewLine ();

			// GetInfo's third, fourth and fifth outputs are printed as the X, Y and Z element
			// counts.
			CSTR.IFormatI (iy, ref sStr, 12);
			hWA.Puts (TranslateForm._n("   X Elements : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatI (ixy, ref sStr, 12);
			hWA.Puts (TranslateForm._n("   Y Elements : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatI (iz, ref sStr, 12);
			hWA.Puts (TranslateForm._n("   Z Elements : "));hWA.Puts (sStr);hWA.NewLine ();
			
			hWA.NewLine (); hWA.NewLine ();

			// Georeference

			hWA.Puts (TranslateForm._n("Georeferencing")); hWA.NewLine (); hWA.NewLine ();

			hWA.Puts (TranslateForm._n(" X Cell Sizes : "));hWA.Puts (sDX);hWA.NewLine ();
			hWA.Puts (TranslateForm._n(" Y Cell Sizes : "));hWA.Puts (sDY);hWA.NewLine ();
			hWA.Puts (TranslateForm._n(" Z Cell Sizes : "));hWA.Puts (sDZ);hWA.NewLine ();

			CSTR.IFormatR (x, ref sStr, 12, 9);
			hWA.Puts (TranslateForm._n("     X Origin : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (y, ref sStr, 12, 9);
			hWA.Puts (TranslateForm._n("     Y Origin : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (z, ref sStr, 12, 9);
			hWA.Puts (TranslateForm._n("     Z Origin : "));hWA.Puts (sStr);hWA.NewLine ();

			// Only the Z angle is printed unless either of the other two is non-zero, in which
			// case pitch and roll follow it.
			if (ax == 0 && ay == 0) 
			{
				CSTR.IFormatR (az, ref sStr, 12, 9);
			}
			else
			{
				CSTR.IFormatR (az, ref sString, 12, 9);
				CSTR.IStrcpy (ref sStr, sString);
				CSTR.IStrcat (ref sStr, TranslateForm._n("  Pitch:"));
				CSTR.IFormatR (ay, ref sString, 12, 9);
				CSTR.IStrcat (ref sStr, sString);
				CSTR.IStrcat (ref sStr, TranslateForm._n("  Roll:"));
				CSTR.IFormatR (ax, ref sString, 12, 9);
				CSTR.IStrcat (ref sStr, sString);
			}
			hWA.Puts (TranslateForm._n("        Angle : "));hWA.Puts (sStr);hWA.NewLine ();
			hWA.Puts (TranslateForm._n("  Z Direction : "));
			// Tests the projection's inversion directly rather than iMap, which is forced to 0 in
			// the unoriented branch.
			if (hIPJ.iIs3DInverted() != 0) hWA.Puts (TranslateForm._n("Down (Inverted)"));
			else hWA.Puts (TranslateForm._n("Up (Standard)"));
			hWA.NewLine ();

			hIPJ.IGetName (0, ref sStr);
			hWA.Puts (TranslateForm._n(" Coord System : "));hWA.Puts (sStr);hWA.NewLine ();
			hIPJ.IGetName (7, ref sStr);
			hWA.Puts (TranslateForm._n("        Units : "));hWA.Puts (sStr);hWA.NewLine ();
			hWA.NewLine (); hWA.NewLine (); 

			// Statistics

			hWA.Puts (TranslateForm._n("Statistics"));hWA.NewLine ();hWA.NewLine ();

			// Each statistic goes both into a VOXSTAT setting and into the report, all formatted
			// with width 20 and 19 decimals.
			CSTR.IFormatR (rValue, ref sStr,20,19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_ITEMS"), sStr);
			hWA.Puts (TranslateForm._n("  Valid Items : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (rDummy, ref sStr,20,19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_DUMMIES"), sStr);
			hWA.Puts (TranslateForm._n("  Dummy Items : "));hWA.Puts (sStr);hWA.NewLine ();

			CSTR.IFormatR (rvalMin, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MIN"), sStr);
			hWA.Puts (TranslateForm._n("    Min Value : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (rvalMax, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MAX"), sStr);
			hWA.Puts (TranslateForm._n("    Max Value : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (rMean, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MEAN"), sStr);
			hWA.Puts (TranslateForm._n("   Mean Value : "));hWA.Puts (sStr);hWA.NewLine ();
			CSTR.IFormatR (rVar, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_STDDEV"), sStr);
			hWA.Puts (TranslateForm._n("Std Deviation : "));hWA.Puts (sStr);hWA.NewLine ();hWA.NewLine ();

			hWA.Dispose ();

			hIPJ.Dispose ();
			hVox.Dispose ();

			return (true);
		}

		/// <summary>
		/// Maps type codes 0 through 10 to their names; any other code goes to CSYS.Assert(0) and
		/// leaves the result empty.
		/// </summary>
		private string GetDataTypeString(VOXTYPE iType)
		{
			string sType = string.Empty;

			switch (iType)
			{
				case 0: CSTR.IStrcpy (ref sType, "BYTE");
					break;
				case 1: CSTR.IStrcpy (ref sType, "USHORT");
					break;
				case 2: CSTR.IStrcpy (ref sType, "SHORT");
					break;
				case 3: CSTR.IStrcpy (ref sType, "LONG");
					break;
				case 4: CSTR.IStrcpy (ref sType, "FLOAT");
					break;
				case 5: CSTR.IStrcpy (ref sType, "DOUBLE");
					break;
				case 6: CSTR.IStrcpy (ref sType, "UBYTE");
					break;
				case 7: CSTR.IStrcpy (ref sType, "ULONG");
					break;
				case 8: CSTR.IStrcpy (ref sType, "LONG64");
					break;
				case 9: CSTR.IStrcpy (ref sType, "ULONG64");
					break;
				case 10: CSTR.IStrcpy (ref sType, "FLOAT3D");
					break;
				default: CSYS.Assert (0);
					break;
			}
			
			return sType;
		}
		
		/// <summary>
		/// Fills the caller's projection object from the voxel, so the shared object in the dialog
		/// loop is updated. Sets bThematic and stores geometry, georeferencing and statistics as
		/// strings under VOXSTAT for the other dialogs. It uses the same origin and orientation
		/// rules as WriteStatsToFile.
		/// </summary>
		private void LoadVoxelProperties(CIPJ hIPJ)
		{
			CVOX hVox = null;
			CIPJ hIPJNoOrient = null;
			CPJ hPJ = null;
			CST hStats = null;

			string sVoxel = string.Empty;
			
			string sDX = string.Empty;
			string sDY = string.Empty;
			string sDZ = string.Empty;

			string sStr = string.Empty;
			string sString = string.Empty;
            string sUnits = string.Empty;

			VOXTYPE iType = Data.IntDummy;
			int ix = Data.IntDummy;
			int iy = Data.IntDummy;
			int ixy = Data.IntDummy;
			int iz = Data.IntDummy;
			int iMap = Data.IntDummy;
			
			GEOVAR x = Data.DoubleDummy;
			GEOVAR y = Data.DoubleDummy;
			GEOVAR z = Data.DoubleDummy;

			GEOVAR rx = Data.DoubleDummy;
			GEOVAR ry = Data.DoubleDummy;
			GEOVAR rz = Data.DoubleDummy;

			GEOVAR cx = Data.DoubleDummy;
			GEOVAR cy = Data.DoubleDummy;
			GEOVAR cz = Data.DoubleDummy;

			GEOVAR ax = Data.DoubleDummy;
			GEOVAR ay = Data.DoubleDummy;
			GEOVAR az = Data.DoubleDummy;

			GEOVAR sx = Data.DoubleDummy;
			GEOVAR sy = Data.DoubleDummy;
			GEOVAR sz = Data.DoubleDummy;

			CSYS.GtString (TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref sVoxel);

			int me = CSYS.iInteractive ();

			hVox = CVOX.Create (sVoxel);

			hVox.GetIPJ (hIPJ);
			hVox.GetInfo (ref iType, ref ix, ref iy, ref ixy, ref iz);
			hVox.GetSimpleLocation (ref cx, ref cy, ref cz, ref rx, ref ry, ref rz);

			int iTherm = hVox.iIsThematic();
			bThematic = iTherm != 0;

			GEODIR rotate = hIPJ.iGetOrientation ();
			if (rotate == 4)
			{
				hIPJ.Get3DView (ref x, ref y, ref z, ref ax, ref ay, ref az, ref sx, ref sy, ref sz);
				iMap = hIPJ.iIs3DInverted ();
				if (cx != 0.0 || cy != 0.0 || cz != 0.0)
				{
					hIPJNoOrient = CIPJ.Create ();
					hIPJ.Copy (hIPJNoOrient);
					hIPJNoOrient.ClearOrientation ();
					hPJ = CPJ.CreateIPJ (hIPJ, hIPJNoOrient);
					hPJ.ConvertXYZ (ref cx, ref cy, ref cz);
					hPJ.Dispose ();
					hIPJNoOrient.Dispose ();
					x = cx; cx = 0;
					y = cy; cy = 0;
					z = cz; cz = 0;
				}
			}
			else
			{
				x = cx; y = cy; z = cz;
				ax = ay = az = 0.0;
				sx = sy = sz = 1.0;
				cx = cy = cz = 0.0;
				iMap = 0;
			}
			if (iMap != 0) z = -z;

			hVox.IGetCellSizeStrings(ref sDX, ref sDY, ref sDZ, sx, sy, sz);

			sStr = GetDataTypeString (iType);
			if (ix != 1)
			{
				CSTR.IFormatI (ix, ref sString, 12);
				CSTR.IStrcat (ref sStr, _(" [Array "));
				CSTR.IStrcat (ref sStr, sString);
				CSTR.IStrcat (ref sStr, _("]"));
			}
			// Thematic voxels get an extra marker in ELEMENTTYPE.
			if (iTherm != 0) CSTR.IStrcat (ref sStr, _(" [Thematic]"));
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ELEMENTTYPE"), sStr);

			CSTR.IFormatI (iy, ref sStr, 12);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("IX"), sStr);
			CSTR.IFormatI (ixy, ref sStr, 12);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("IY"), sStr);
			CSTR.IFormatI (iz, ref sStr, 12);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("IZ"), sStr);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DX"), sDX);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DY"), sDY);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("DZ"), sDZ);

			CSTR.IFormatR (x, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("X0"), sStr);
			CSTR.IFormatR (y, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("Y0"), sStr);
			CSTR.IFormatR (z, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("Z0"), sStr);
			CSTR.IFormatR (ax, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("RX"), sStr);
			CSTR.IFormatR (ay, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("RY"), sStr);
			CSTR.IFormatR (az, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("RZ"), sStr);

			if (ax == 0 && ay == 0) 
			{
				CSTR.IFormatR (az, ref sStr, 12, 9);
			}
			else
			{
				CSTR.IFormatR (az, ref sString, 12, 9);
				CSTR.IStrcpy (ref sStr, sString);
				CSTR.IStrcat (ref sStr, TranslateForm._n("  Pitch:"));
				CSTR.IFormatR (ay, ref sString, 12, 9);
				CSTR.IStrcat (ref sStr, sString);
				CSTR.IStrcat (ref sStr, TranslateForm._n("  Roll:"));
				CSTR.IFormatR (ax, ref sString, 12, 9);
				CSTR.IStrcat (ref sStr, sString);
			}
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ZROTATION"), sStr);
			// INV is stored as 1 or 0 from iMap, so the unoriented case always stores 0.
			if (iMap != 0) 
				CSYS.SetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("INV"), 1);
			else
				CSYS.SetInt (TranslateForm._n("VOXSTAT"), TranslateForm._n("INV"), 0);
			hIPJ.IGetName (0, ref sStr);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("CSNAME"), sStr);
			hIPJ.IGetName (7, ref sUnits);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("CSUNITS"), sUnits);

			GEOVAR rvalMin = Data.DoubleDummy, rvalMax = Data.DoubleDummy, rValue = Data.DoubleDummy, rDummy = Data.DoubleDummy, rMean = Data.DoubleDummy, rVar = Data.DoubleDummy;
			hStats = hVox.GetStats ();
			rValue = hStats.rGetInfo (0);
			CSTR.IFormatR (rValue, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_ITEMS"), sStr);
			rDummy = hStats.rGetInfo (2);
			CSTR.IFormatR (rDummy, ref sStr, 20, 19);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_DUMMIES"), sStr);
			rvalMin = hStats.rGetInfo (3);
			// Min, max, mean and deviation use width 12 with 9 decimals here, while the two counts
			// above use width 20 with 19.
			CSTR.IFormatR (rvalMin, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MIN"), sStr);
			rvalMax = hStats.rGetInfo (4);
			CSTR.IFormatR (rvalMax, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MAX"), sStr);
			rMean = hStats.rGetInfo (6);
			CSTR.IFormatR (rMean, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_MEAN"), sStr);
			rVar = hStats.rGetInfo (11);
			CSTR.IFormatR (rVar, ref sStr, 12, 9);
			CSYS.SetString (TranslateForm._n("VOXSTAT"), TranslateForm._n("ST_STDDEV"), sStr);
			hStats.Dispose ();
			 
			hVox.Dispose ();
		}

		/// <summary>
		/// Reopens the VOXEL file only for the info dialog; the using block disposes it afterwards.
		/// </summary>
		private void ShowThematicVoxelInfo()
		{
			string loadedVoxelFilename = string.Empty;
			CSYS.GtString(TranslateForm._n("VOXSTAT"), TranslateForm._n("VOXEL"), ref loadedVoxelFilename);
			using (CVOX hVox = CVOX.Create(loadedVoxelFilename))
			{
				CGUI.ThematicVoxelInfo(hVox);
			}
		}

		/// <summary>
		/// On a validation failure, DialogResult is set to None so the form stays open. On success
		/// the controls are synced to disk, which the Back state relies on when it re-reads VOXEL.
		/// Exceptions are shown in a message box, the error state is cleared, and the form stays
		/// open.
		/// </summary>
		private void m_btnOK_Click (object sender, System.EventArgs e)
		{
			try
			{
				if (!base.bValidateDialog ())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				ini.SyncDiskToMatchCurrentControls ();
			}
			catch (Exception ex)
			{         
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				CSYS.iClearErrAP ();
				this.DialogResult = DialogResult.None;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The picker requires an existing file with voxel or all-file filters, and its value is
		/// stored as the VOXEL string parameter of group VOXSTAT. OK and Cancel close the form with
		/// their matching dialog results.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoxStat));
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			this.fileEditControlFilename = new Ixritra.GX.Controls.FileEditControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.labelControlFilename = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileEditControlFilename
			// 
			resources.ApplyResources(this.fileEditControlFilename, "fileEditControlFilename");
			this.fileEditControlFilename.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.No;
			this.fileEditControlFilename.ErrorProviderBuddy = null;
			this.fileEditControlFilename.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
			this.fileEditControlFilename.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
				Ixritra.GX.Controls.Helpers.FileFilters.Voxel,
				Ixritra.GX.Controls.Helpers.FileFilters.All};
			this.fileEditControlFilename.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchored;
			this.fileEditControlFilename.Name = "fileEditControlFilename";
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
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "VOXSTAT";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.fileEditControlFilename;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "VOXEL";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
				stringParameter1};
			// 
			// labelControlFilename
			// 
			this.labelControlFilename.BuddyControl = this.fileEditControlFilename;
			this.labelControlFilename.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowAnchored;
			resources.ApplyResources(this.labelControlFilename, "labelControlFilename");
			this.labelControlFilename.Name = "labelControlFilename";
			// 
			// VoxStat
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.labelControlFilename);
			this.Controls.Add(this.fileEditControlFilename);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "GXHELP.voxstat_gx";
			this.Name = "VoxStat";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
