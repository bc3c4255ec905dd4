using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.AuxiliaryClasses;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database
{
	/// <summary>
	/// The LOAD_ARRAY_PROPERTY_FROM_CHANNEL application allows you to populate an array property using an array channel in the database. 
	/// </summary>
	/// <remarks>
	/// <para>
	/// This is useful when loading data from a disk file (usually ASCII) with layout described  By widths And a restart point. The application imports the depth values and data values 
	/// as array channels directly from the data file. This method then populates the property data. 
	/// </para>
	/// <para>
	/// This method requires that at least two array channels be imported into the database. A data channel containing the property values (for example the four hole gravity data) and
	/// a depth channel that corresponds to the distance in depth of each column of the data channel.
	/// </para>
	/// <para>
	/// The <b>Property contains</b> option states whether the depth channel holds true depths, elevations relative to the DEM, true elevations, or true elevations from which the DEM is extracted.
	/// </para>
	/// <para>
	/// Layout properties have the following form:
	/// </para>
	///<list type="table">
	///  <listheader>
	///   <term></term>
	///	  <term>Columns</term>
	///	  <term>Depth Channel</term>
	///	  <term>Data Channel</term>
	///	</listheader>
	///   <item>
	///     <term>From</term>
	///     <term>index start</term>
	///     <term>first depth</term>
	///     <term>first data value</term>
	///   </item>
	///   <item>
	///     <term>To</term>
	///     <term>index end</term>
	///     <term>last depth</term>
	///     <term>last data value</term>
	///   </item>
	/// </list>
	/// <para>
	/// The depth channel contains the depth to the mid-point of the data channel column. All the depth values must be the same (to a reasonable tolerance) over all the lines being loaded with this tool. 
	/// In an interactive session, if the depth values are not the same over all lines, a warning message is displayed, and the depth values are not copied to the data channel's layout property. 
	/// In a script session, if the depth values are not the same over all lines, no layout property is set.
	/// </para>
	/// </remarks>
	/// <example>
	/// This example assumes that the databse contains two array channels called "XYZ" and "XYZDepths".
	/// <code>
	/// <![CDATA[
	/// otool = "geogxnet.Ixritra_GX_Database_LoadArrayPropertyFromChannel";
	/// Ini.SetString(otool, "DATA_CHANNEL", "XYZ");
	/// Ini.SetString(otool, "DEPTH_CHANNEL", "XYZDepths");
	/// Ini.SetInt(otool, "USE_NEGATIVE_DEPTHS_DOWN", 0);
	/// Ini.SetInt(otool, "DELETE_PROPERTY_CHANNEL", 0);
	/// Ini.Write();
	/// RunTool(otool);
	/// ]]>
	/// </code>
	/// </example>
	[Translation("core", "GX/Database")]
	public class LoadArrayPropertyFromChannel : BaseForm
	{
		public LoadArrayPropertyFromChannel()
			: base()
		{
			InitializeComponent();
		}

		private Ixritra.Desktop.GXNet.CEDB hEDB;
		private GeoEngine.Core.GXNet.CDB hDB;

		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.LabelControl dataArrayChannelLabel;
		private Ixritra.GX.Controls.LabelControl propertyArrayChannelLabel;
		private Ixritra.GX.Controls.ComboBoxControl dataArrayChannel;
		private Ixritra.GX.Controls.ComboBoxControl depthArrayChannel;
		private Ixritra.GX.Controls.CheckBoxControl deleteCheckBox;
		private Ixritra.GX.Controls.ComboBoxControl elevationChannel;
		private Ixritra.GX.Controls.LabelControl elevationChannelLabel;
		private Ixritra.GX.Controls.ComboBoxControl propertyContains;
		private Ixritra.GX.Controls.LabelControl labelControl1;
		private Ixritra.GX.Controls.INI ini;

		public LoadArrayPropertyFromChannel(IntPtr pGeo) : base(pGeo)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
				// Unlocking happens only when both handles are still set. Execute nulls hDB after
				// it unlocks itself.
				if (this.hEDB != null && this.hDB != null)
				{
					this.hDB.UnLockAllSymb();
					this.hEDB.UnLock();
				}
			}
			base.Dispose(disposing);
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();

			this.hEDB = Ixritra.Desktop.GXNet.CEDB.Current();
			string originalChannelSelection = string.Empty;
			// The current channel is read before the database is locked, and only in an
			// interactive session. It preselects the data channel below.
			if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
				hEDB.IGetCurChan(ref originalChannelSelection);
			this.hDB = this.hEDB.Lock();

			GetArrayChannelSizes();

			LoadArrayChannelsToControls();

			// Fill up property contains 
			this.propertyContains.AddItem(_("True depths"), (int)PropertyContains.TrueDepths);
			this.propertyContains.AddItem(_("Elevations relative to DEM"), (int)PropertyContains.ElevationsRelativeToDEM);
			this.propertyContains.AddItem(_("True elevations"), (int)PropertyContains.TrueElevations);
			this.propertyContains.AddItem(_("True elevations extract DEM"), (int)PropertyContains.TrueElevationsExtractDEM);

			this.ini.RefreshControls();
			UpdateFromLegacyINIParameters();

			// Force is off only in extract-DEM mode, where GetOrCreateElevationChannelSymbol may
			// create a channel that is not yet in the list.
			this.elevationChannel.Force = (DataType != PropertyContains.TrueElevationsExtractDEM);

			if (CSYS.iInteractive() != 0)
			{
				this.dataArrayChannel.SetName(originalChannelSelection);
			}

			// For the sake of compatibility with C++ IN_DEPTH_SELECTION (idsSELECT_ARRAY). 
			// We choose not to make this part of the INI parameters because that might break existing scripts 
			// that use Ini.set_int() to set all the parameters.
			if (CSYS.iScript() == 1 && DataType == PropertyContains.TrueElevationsExtractDEM)
			{
				String elevationChannel = string.Empty;
				CSYS.GtString(this.ini.GroupName, "ELEVATION_CHANNEL", ref elevationChannel);
				this.elevationChannel.SetName(elevationChannel);
			}

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// The variable holding the DataType
		/// </summary>
		private PropertyContains DataType
		{
			get
			{
				// Throws if the combo value is not an integer.
				return (PropertyContains)Int32.Parse(this.propertyContains.strGetValue());
			}
		}

		private enum PropertyContains
		{
			TrueDepths = 0,
			ElevationsRelativeToDEM = 1,
			TrueElevations = 2,
			TrueElevationsExtractDEM = 3
		}

		private void UpdateFromLegacyINIParameters()
		{
			// Only if we didn't succeed in reading property contains from the INI file.
			if (CSYS.iGetInt(this.ini.GroupName, "PROPERTY_CONTAINS") != -2147483647)
			{
				return;
			}

			// Get the legacy INI parameters
			int useNegativeDepthDown = CSYS.iGetInt(this.ini.GroupName, "USE_NEGATIVE_DEPTHS_DOWN");
			string elevationChannel = string.Empty;
			CSYS.GtString(this.ini.GroupName, "ELEVATION_CHANNEL", ref elevationChannel);

			// Mapping used here: USE_NEGATIVE_DEPTHS_DOWN=1 with no ELEVATION_CHANNEL gives 1
			// (relative to DEM). USE_NEGATIVE_DEPTHS_DOWN=1 with an ELEVATION_CHANNEL gives 2
			// (true elevations). Any other value read gives 0 (true depths). If the legacy key is
			// also missing, the control is left as it is.
			if (useNegativeDepthDown != -2147483647)
			{
				int dataType = 0;
				if (useNegativeDepthDown == 1)
				{
					if (string.IsNullOrEmpty(elevationChannel)) // elevation channel not there, data is relative to DEM
						dataType = 1;
					else 
						dataType = 2; // not null, data is at true elevations
				}
				this.propertyContains.SetValue(dataType.ToString());
			}
		}

		private Dictionary<string, int> DictArraySize = new Dictionary<string, int>();

		private void GetArrayChannelSizes()
		{
			using (CLST cArrayLST = CLST.Create(84))
			{
				hDB.ArrayLST(cArrayLST);
				int arrayLSTSize = cArrayLST.iSize();
				// Fewer than two array channels ends the tool here, before the dialog is built.
				if (arrayLSTSize < 2)
				{
					CSYS.Abort(_("At least two array channels are required, a data array channel, and a depth array channel, to run this method."));
				}
				for (int i = 0; i < arrayLSTSize; i++)
				{
					int iD = -1;
					string name = string.Empty;
					cArrayLST.GtSymbItem(i, ref name, ref iD);

					// get array size and save in dict
					hDB.LockSymb(iD, 0, -1);
					int arrayChanSize = hDB.iGetChanArraySize(iD);
					hDB.UnLockSymb(iD);
					DictArraySize.Add(name, arrayChanSize);
				}
			}
		}

		private void LoadArrayChannelsToControls()
		{
			using (CLST cArrayLST = CLST.Create(84))
			using (CLST cArrayChanLST = CLST.Create(84))
			{
				// Fill up list for data array channels (this won't change)
				hDB.ArrayLST(cArrayLST);
				this.dataArrayChannel.Init(cArrayLST, 0);

				// Fill up elevation channel list
				// Include all channels
				hDB.ChanLST(cArrayChanLST);
				// The blank first entry lets the user choose no elevation channel.
				// GetElevationChannelSymbol maps an empty name to -1.
				cArrayChanLST.InsertItem(0, "", ""); // add a blank entry
				elevationChannel.Init(cArrayChanLST, 0);
				// Remove array channels from this list.
				foreach (var channelName in this.dataArrayChannel.Items)
				{
					if (this.elevationChannel.Items.Contains(channelName))
					{
						this.elevationChannel.Items.Remove(channelName);
					}
				}
			}
		}

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// This wacky code instead of something sensible is here to make sure that error
			// messages come out in the same order as they did in the original version of this otool.

			bool valid = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				valid = false;
			}

			if (valid)
			{
				// Check whether deletion is permissible.
				if (this.deleteCheckBox.Checked)
				{
					int depthChanSymb = Int32.Parse(this.depthArrayChannel.strGetValue());
					if (hDB.iGetChanProtect(depthChanSymb) == 1)
					{
						// In a script, a protected depth channel always blocks deletion.
						// Interactively, it blocks only if the user answers No.
						if (CSYS.iInteractive() == 0 || CSYS.iDisplayQuestion(this.Name, _("The selected depth array channel is protected. Are you sure you want to delete it?")) == 0)
						{
							string errMsg = _("The selected depth array channel is protected. You cannot delete it.");
							if (bUseErrorProvider)
							{
								this.ControlErrorProvider.SetError(this.deleteCheckBox, errMsg);
							}
							strINIError += this.deleteCheckBox.FormatINIErrorString(errMsg);
							valid = false;
						}
					}
				}

				// Check whether the elevation channel measurement units are compatible with the 
				// depth channel measurement units. This should take place before 
				// checking the writeability of the elevation channel, because if we are
				// operating in a script, we don't want to do the *KAFLUTE* substitution
				// on the elevation channel until this check is complete.
				int elevationChanSymb = GetElevationChannelSymbol();
				// Unit checks ask questions, so they run only interactively and only when an
				// elevation channel resolves to a symbol.
				if (CSYS.iInteractive() != 0 && elevationChanSymb != -1)
				{
					// Check units
					string elevationChannelMeasurementUnits = GetElevationChannelMeasurementUnits();
					string depthChannelMeasurementUnits = GetDepthChannelMeasurementUnits();
					bool unitsAreConsistent = MeasurementUnits.areUnitsConsistent(elevationChannelMeasurementUnits, depthChannelMeasurementUnits);
					if (unitsAreConsistent)
					{
						// if they're the same, OK
						// if they're different but can be converted, warn but don't reject
						// if they're different and one is "Unitless", warn but don't reject
						if (elevationChannelMeasurementUnits != depthChannelMeasurementUnits)
						{
							if (CSYS.iDisplayQuestion(this.Name, _("The elevation and depth channels have different measurement units. Do you want to proceed? If 'Yes' then the appropriate conversion for elevation will be applied")) == 0)
							{
								string errMsg = _("The elevation and depth channels have different measurement units.");
								if (bUseErrorProvider)
								{
									this.ControlErrorProvider.SetError(this.elevationChannel, errMsg);
								}
								strINIError += this.elevationChannel.FormatINIErrorString(errMsg);
								valid = false;
							}
						}
					}
					else
					{
						// if they're different and one is a known measurement type (not "Unitless"), add an error
						if (elevationChannelMeasurementUnits != depthChannelMeasurementUnits)
						{
							if (CSYS.iDisplayQuestion(this.Name, _("The elevation channel measurement units are inconsistent with the depth channel units. Do you want to proceed with no conversion?")) == 0)
							{
								string errMsg = _("The elevation channel measurement units are inconsistent with the depth channel units.");
								if (bUseErrorProvider)
								{
									this.ControlErrorProvider.SetError(this.elevationChannel, errMsg);
								}
								strINIError += this.elevationChannel.FormatINIErrorString(errMsg);
								valid = false;
							}
						}
					}

					// Now check the writeability of the elevation channel.
					if (valid && DataType == PropertyContains.TrueElevationsExtractDEM)
					{
						// The symbol is locked just for the protection query and released straight
						// after.
						hDB.LockSymb(elevationChanSymb, 0, -1);
						if (hDB.iGetChanProtect(elevationChanSymb) == 1)
						{
							string errMsg = _("The selected elevation channel is protected and cannot be written to.");
							if (bUseErrorProvider)
							{
								this.ControlErrorProvider.SetError(this.elevationChannel, errMsg);
							}
							strINIError += this.elevationChannel.FormatINIErrorString(errMsg);
							valid = false;
						}
						hDB.UnLockSymb(elevationChanSymb);
					}
				}
			}
			return valid;
		}

		[CGX("")]
		public void Run()
		{
			DialogResult result = DialogResult.OK;
			try
			{
				this.InitializeForm();
				if (CSYS.iInteractive() != 0)
				{
					result = this.ShowDialog();
				}
			}
			catch (ApplicationException appEx)
			{
				// An ApplicationException with an empty message means the dialog was cancelled,
				// not that something failed.
				if (appEx.Message.Length > 0)
				{
					CSYS.Abort(appEx.Message);
				}
				else // This means the dialog was cancelled
				{
					result = DialogResult.Cancel;
				}
			}
			catch (Exception ex)
			{
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			if (result == DialogResult.OK)
			{
				// Exceptions occurring during parameter processing are important, and will 
				// cause exit from the method and no further processing. Exceptions occurring
				// after this have been checked for and handled by this code, and should not
				// cause general failure. 
				// This instead of the older code that checked to the number of messages that
				// had been cleared from the error stack, and then allowed processing to continue.
				try
				{
					this.Execute();
				}
				catch (Exception ex)
				{
					// we are exiting because of some normal condition (that has already been reported)
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		private void Execute()
		{
			// only validate in script, interactive validation occurred in form
			if (CSYS.iInteractive() == 0)
			{
				// Array channels cannot be used for expression substitution in the INI file right 
				// now, so we can't validate in ini_OnValidate().
				// A few widgets won't be validated until the user selects the "Run" button. 
				string strINIError = string.Empty;
				// Errors are collected without the error provider and abort the script with the
				// whole text.
				if (!this.bValidateDialog(ref strINIError, false))
				{
					CSYS.Abort(strINIError);
				}
			}

			// We have some interesting issues here. The type I and type III should be locked a.s.a.p.
			// because they might instigate a reshuffle if another otool or method is called in the 
			// function.
			// But the type II should not be locked for write until you are sure you want to write it.
			// So you lock type I, lock type III, clear type II, and lock type II as late as possible.
			string dataArrayChannelName = this.dataArrayChannel.strGetName();
			int dataArrayChanSymb = Int32.Parse(this.dataArrayChannel.strGetValue());

			string depthArrayChannelName = this.depthArrayChannel.strGetName();
			int depthArrayChanSymb = Int32.Parse(this.depthArrayChannel.strGetValue());

			// Both array channels are locked for write before any reading. The elevation channel
			// is locked later and only for as long as it is needed.
			hDB.LockSymb(dataArrayChanSymb, (int)Database.Symbol.LockType.WRITE, -1);
			hDB.LockSymb(depthArrayChanSymb, (int)Database.Symbol.LockType.WRITE, -1);

			using (CVV testVV = CVV.Create(DbVVType.REAL, 0))
			{
				int badCol;
				double badFid;
				string badLine;
				// not the best name, this test checks to see whether the depth
				// array channel is really an array channel (same values 
				// repeated at regular intervals down the center of the
				// data channel
				if (DepthArrayChannelRepeats(depthArrayChanSymb, testVV, out badLine, out badFid, out badCol))
				{
					string depthChannelMeasurementUnits = this.GetDepthChannelMeasurementUnits();
					if ((PropertyContains.TrueDepths != DataType))
					{
						// Any mode other than true depths holds elevations. Applying offset 0 and
						// multiplier -1 negates them before they are stored as depth coordinates.
						testVV.Trans(0.0, -1.0);
					}
					// The reference vector from the repeat test becomes the depth coordinate of
					// the data channel's layout. Units are taken from the depth channel.
					hDB.SetVABaseCoordinateInfo(dataArrayChanSymb, (int)Database.Symbol.VACoordinateKind.COORD_LINEAR, -1e32, testVV, depthChannelMeasurementUnits, (int)Database.Symbol.VACoordinateNameMask.SET_VA_COORD_DEPTH);
					if (this.deleteCheckBox.Checked)
					{
						hDB.DeleteSymb(depthArrayChanSymb);
					}
				}
				else 
				{
					// report error
					string msg = string.Empty;
					bool elevChannelSelected = !string.IsNullOrEmpty(this.elevationChannel.strGetName());
					if (elevChannelSelected)
					{
						msg = _("After subtracting the elevation values, the depth array channel values do not remain constant over all selected lines.");
					}
					else
					{
						msg = _("The depth array channel values do not remain constant over all selected lines.");
					}

					msg = string.Format(_("{0}\n\rDiscrepancy found in line {1}, at fiducial {2}, column index {3}."), msg, badLine, badFid, badCol);
					msg = string.Format(_("{0}\n\rDepth values were not imported."), msg);

					CSYS.DisplayMessage(this.Text, msg);
				}

				// The DEM is extracted even when the repeat test failed and the layout was not
				// set.
				if (PropertyContains.TrueElevationsExtractDEM == DataType)
				{
					ExtractDEMFromDepthChannel(depthArrayChanSymb);
				}

				// All symbol locks and the database lock are released before LoadChan. hDB is
				// nulled so Dispose does not unlock a second time.
				hDB.UnLockAllSymb();

				this.hEDB.UnLock();
				hDB = null;
				if (DataType == PropertyContains.TrueElevationsExtractDEM && CSYS.iInteractive() == 1)
					this.hEDB.LoadChan(this.elevationChannel.strGetName());

			}
		}

		private bool DepthArrayChannelRepeats(int depthChanSymb, CVV depthVV, out string badLine, out double badFid, out int badCol)
		{
			int elevationChanSymb = GetElevationChannelSymbol();
			int badIndex = 0;
			badLine = string.Empty;
			badFid = 0.0;
			badCol = 0;

			bool referenceSet = false; // indicates that referenceVV should be a copy of a new VV
			double tol = 0.0;
			
			try 
			{
				bool correct = 
					PropertyContains.TrueElevations == DataType ||
					PropertyContains.TrueElevationsExtractDEM == DataType;

				if (PropertyContains.TrueElevations == DataType)
				{
					// The elevation channel is read-locked only in TrueElevations mode. The
					// finally block unlocks under the same condition, so these two checks must
					// stay in step.
					hDB.LockSymb(elevationChanSymb, (int)Database.Symbol.LockType.READ, -1);
				}

				int numColsInDepthChan = hDB.iGetChanArraySize(depthChanSymb);
				using (CLST selectedLineLST = CLST.Create(84))
				using (CVA testVA = CVA.Create(DbVVType.REAL, 0, numColsInDepthChan))
				using (CVV referenceVV = CVV.Create(DbVVType.REAL, 0))
				using (CVV elevationVV = CVV.Create(DbVVType.REAL, 0))
				{
					hDB.SelectedLineLST(selectedLineLST);
					int selectedLineCount = selectedLineLST.iSize();
					for (int i = 0; i < selectedLineCount; i++)
					{
						string lineName = string.Empty;
						int lineSymb = -1;
						selectedLineLST.GtSymbItem(i, ref lineName, ref lineSymb);

						double fidStart = hDB.rGetFidStart(lineSymb, depthChanSymb);
						double fidIncr = hDB.rGetFidIncr(lineSymb, depthChanSymb);
						hDB.GetChanVA(lineSymb, depthChanSymb, testVA);
						if (this.DataType == PropertyContains.TrueElevations)
						{
							hDB.GetChanVV(lineSymb, elevationChanSymb, elevationVV);
							// Resamples the elevation channel onto the depth channel's fiducial
							// start, increment and length, so rows line up one-to-one with testVA.
							elevationVV.ReFid(fidStart, fidIncr, testVA.iLen());
						}
						else if (PropertyContains.TrueElevationsExtractDEM == DataType)
						{
							// In extract-DEM mode the elevation for each row is read from the
							// depth array itself, in column 1 (0-indexed).
							testVA.GetVV(0, 1, elevationVV); // the relevant column is 1 (0-indexed)
						}

						if (!referenceSet) // the first vector is taken as a reference 
						{
							double minValue = 1e32; double maxValue = -9e31;
							testVA.RangeDouble(ref minValue, ref maxValue);
							// minValue is still at its start value, so this line gave no range. It
							// is skipped, and the next line with a range becomes the reference.
							if (minValue == 1e32) // nothing was found in this line
							{
								continue;
							}
							testVA.GetVV(0, 0, referenceVV);
							double maxRange = maxValue - minValue;
							if (correct)
							{
								// need to factor in the final maximum possible range
								double elevation = elevationVV.rGetReal(0);
								string elevationUnits = GetElevationChannelMeasurementUnits();
								string depthUnits = GetDepthChannelMeasurementUnits();
								double factorToApply = MeasurementUnits.getFactorToConvertSourceToDest(elevationUnits, depthUnits);
								// Applies offset -elevation*factor with multiplier 1.0 to the
								// reference, so the range below also covers the
								// elevation-corrected values. The factor converts elevation units
								// into depth units. For example, an elevation of 300 with factor
								// 1.0 shifts a 0..500 reference to -300..200.
								referenceVV.Trans(-elevation * factorToApply, 1.0);
								referenceVV.RangeDouble(ref minValue, ref maxValue);
								// The widened range is used only when the corrected reference
								// yielded one. Otherwise the uncorrected range stands.
								if (minValue != 1e32)
								{
									maxRange = Math.Max(maxRange, maxValue - minValue);
								}
							}
							// The tolerance scales with the spread of the reference values. For
							// depths 0 to 500, tol is 0.0005. If every value in the first usable
							// line is equal, maxRange is 0 and tol is 0, so later lines must match
							// exactly.
							tol = 1e-6 * maxRange;
							referenceSet = true;
						}

						if (correct)
						{
							// The reference was shifted by the elevation converted into depth
							// units, so each row's elevations are converted the same way.
							elevationVV.Trans(0.0, MeasurementUnits.getFactorToConvertSourceToDest(GetElevationChannelMeasurementUnits(), GetDepthChannelMeasurementUnits()));
						}

						badIndex = 0;
						badCol = 0;
						// A return of 0 means some line differs from the reference by more than
						// tol. The correction flag is passed as 1 only in the two true-elevation
						// modes, so elevationVV is used only there. badIndex and badCol are reset
						// first so a mismatch reports only this line's position.
						if (0 == testVA.iCheckForRepeating2(referenceVV, correct ? 1 : 0, elevationVV, tol, ref badIndex, ref badCol))
						{
							badLine = lineName;
							// The row index is turned back into a fiducial for the message. For
							// example, fidStart 100.0, fidIncr 0.5 and badIndex 4 give 102.0.
							badFid = fidStart + badIndex * fidIncr;
							return false;
						}
					}
					if (correct)
					{
						// Only the elevation-corrected reference is rounded. Plain depths are
						// copied unchanged.
						RoundToEliminateNumericalNoise(referenceVV);
					}
					depthVV.Copy(referenceVV);
					return true;
				}
			}
			finally {
				if (elevationChanSymb != -1 && PropertyContains.TrueElevations == DataType)
				{
					hDB.UnLockSymb(elevationChanSymb);
				}
			}
		}

		private void RoundToEliminateNumericalNoise(CVV testVV)
		{
			int elementCount = testVV.iLength();
			for (int iElement = 0; iElement < elementCount; iElement++)
			{
				double vvElement = testVV.rGetReal(iElement);
				// -1e32 entries are skipped, so dummies stay unchanged rather than being rounded.
				if (vvElement != -1e32)
				{
					// Rounds to 8 decimals. For example, 12.3000000004 becomes 12.3.
					vvElement = CMATH.rRound(vvElement, 8);
					testVV.SetReal(iElement, vvElement);
				}
			}
		}

		private string GetDepthChannelMeasurementUnits()
		{
			int depthChanSymb = Int32.Parse(this.depthArrayChannel.strGetValue());
			string depthMeasurementUnits = string.Empty;
			hDB.IGetChanUnit(depthChanSymb, ref depthMeasurementUnits);
			return depthMeasurementUnits;
		}

		private string GetElevationChannelMeasurementUnits()
		{
			int elevationChanSymb = GetElevationChannelSymbol();
			string elevationMeasurementUnits = string.Empty;
			if (elevationChanSymb != -1)
			{
				hDB.IGetChanUnit(elevationChanSymb, ref elevationMeasurementUnits);
			}
			return elevationMeasurementUnits;
		}

		private int GetElevationChannelSymbol()
		{
			string strTrueElevationChannel = this.elevationChannel.strGetName();
			int elevationChanSymb = -1;
			if (!string.IsNullOrEmpty(strTrueElevationChannel))
			{
				elevationChanSymb = hDB.FindChan(strTrueElevationChannel);
			}
			return elevationChanSymb;
		} 

		private void ExtractDEMFromDepthChannel(int depthChanSymb)
		{
			int elevationChanSymb = -1;
			try
			{
				elevationChanSymb = GetOrCreateElevationChannelSymbol(depthChanSymb);
				hDB.LockSymb(elevationChanSymb, (int)Database.Symbol.LockType.WRITE, -1);

				// This is the same as the old code
				string strMath = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0} = {1}[0];"), 
					this.elevationChannel.strGetName(), this.depthArrayChannel.strGetName());
				using (CEXP mathExp = CEXP.Create(hDB, strMath, 256))
				using (CLST selectedLineLST = CLST.Create(84))
				{
					hDB.SelectedLineLST(selectedLineLST);
					int selectedLineCount = selectedLineLST.iSize();
					for (int i = 0; i < selectedLineCount; i++)
					{
						string lineName = string.Empty;
						int lineSymb = -1;
						selectedLineLST.GtSymbItem(i, ref lineName, ref lineSymb);

						// don't check for errors, because all errors 
						// will be detected and reported by GET_CHAN_VA 
						// in the calling routine.
						CDU.Math(hDB, lineSymb, mathExp);
					}
				}
			}
			finally
			{
				if (elevationChanSymb != -1)
				{
					hDB.UnLockSymb(elevationChanSymb);
				}
			}
		}

		private int GetOrCreateElevationChannelSymbol(int depthChanSymb)
		{
			int elevationChanSymb = GetElevationChannelSymbol();

			if (elevationChanSymb == -1)
			{
				// Any type other than REAL is created as FLOAT.
				int depthChanDatatype = hDB.iGetChanType(depthChanSymb);
				if (depthChanDatatype != (int)Symbol.DataType.REAL)
					depthChanDatatype = (int)Symbol.DataType.FLOAT;

				elevationChanSymb = hDB.CreateSymb(this.elevationChannel.strGetName(), (int)Symbol.SymbolType.CHAN, (int)Symbol.ChanKind.CHAN_NORMAL, depthChanDatatype);
			}
			return elevationChanSymb;
		}


		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!base.bValidateDialog())
				{
					// Setting DialogResult to None keeps the dialog open after a failed
					// validation.
					this.DialogResult = DialogResult.None;
					return;
				}
				// This makes sure that these inter-otool communication values are 
				// updated immediately		
				this.ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				// Clears the error stack left by the failed call, so it does not carry over to
				// later calls.
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
		}

		private void dataArrayChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			LoadDepthArrayChannelsForCurrentDataChannel();
		}

		private void LoadDepthArrayChannelsForCurrentDataChannel()
		{
			// The previous depth selection is remembered and restored after the list is rebuilt,
			// so changing the data channel keeps it where it is still valid.
			string originalDepthSelection = depthArrayChannel.strGetName();
			this.depthArrayChannel.Items.Clear();

			string dataChannel = this.dataArrayChannel.strGetName();
			int dataArrayChanSymb = Int32.Parse(this.dataArrayChannel.strGetValue());
			int dataArraySize = DictArraySize[dataChannel];

			// Depth channel must have the same array size, but cannot be the same as
			// the data array channel.
			using (CLST arrayLST = CLST.Create(84))
			{
				hDB.ArrayLST(arrayLST);
				int arrayLSTSize = arrayLST.iSize();
				// The loop runs backwards because DelItem shifts later indices down. Deleting
				// while counting forward would skip items.
				for (int i = arrayLSTSize - 1; i >= 0; i--)
				{
					int chanSymb = -1;
					string channelName = string.Empty;
					arrayLST.GtSymbItem(i, ref channelName, ref chanSymb);
					// DictArraySize is filled once in GetArrayChannelSizes. A channel name not in
					// it throws KeyNotFoundException.
					if ((chanSymb == dataArrayChanSymb) || (DictArraySize[channelName] != dataArraySize))
					{
						arrayLST.DelItem(i);
					}
				}

				// Tell the user "There are no valid depth array channels."
				if (arrayLST.iSize() == 0)
				{
					string message = string.Format(_("There are no array channels that have the same number of columns ({0}) as channel \"{1}\""), dataArraySize, dataChannel);
					System.Windows.Forms.MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				this.depthArrayChannel.Init(arrayLST, 0);
			}
			this.depthArrayChannel.SetName(originalDepthSelection);
		}

		private void propertyContains_SelectedValueChanged(object sender, EventArgs e)
		{
			bool elevationChannelRelevant = 
				(PropertyContains.TrueElevations == DataType) || 
				(PropertyContains.TrueElevationsExtractDEM == DataType);
			this.elevationChannel.Enabled = elevationChannelRelevant;
			this.elevationChannel.Visible = elevationChannelRelevant;
			this.elevationChannelLabel.Enabled = elevationChannelRelevant;
			this.elevationChannelLabel.Visible = elevationChannelRelevant;
			this.elevationChannel.Force = (PropertyContains.TrueElevationsExtractDEM != DataType);
			// The name Elevation is suggested only when nothing is selected, so an existing choice
			// is never replaced.
			if (PropertyContains.TrueElevationsExtractDEM == DataType && this.elevationChannel.SelectedIndex == -1)
			{
				// Common to use the name "Elevation" for this field.
				this.elevationChannel.SetName(_("Elevation"));
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadArrayPropertyFromChannel));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
			this.deleteCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
			this.dataArrayChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.depthArrayChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.elevationChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.propertyContains = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.dataArrayChannelLabel = new Ixritra.GX.Controls.LabelControl();
			this.propertyArrayChannelLabel = new Ixritra.GX.Controls.LabelControl();
			this.elevationChannelLabel = new Ixritra.GX.Controls.LabelControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this.deleteCheckBox, "deleteCheckBox");
			this.deleteCheckBox.DoValidation = true;
			this.deleteCheckBox.ErrorProviderBuddy = null;
			this.deleteCheckBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
			this.deleteCheckBox.Name = "deleteCheckBox";
			this.deleteCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.deleteCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);

			resources.ApplyResources(this.dataArrayChannel, "dataArrayChannel");
			this.dataArrayChannel.DataSource = null;
			this.dataArrayChannel.DefaultValue = "";
			this.dataArrayChannel.DoValidation = true;
			this.dataArrayChannel.ErrorProviderBuddy = null;
			this.dataArrayChannel.Force = true;
			this.dataArrayChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
			this.dataArrayChannel.Name = "dataArrayChannel";
			this.dataArrayChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.dataArrayChannel.Required = true;
			this.dataArrayChannel.SelectedValueChanged += new System.EventHandler(this.dataArrayChannel_SelectedValueChanged);

			resources.ApplyResources(this.depthArrayChannel, "depthArrayChannel");
			this.depthArrayChannel.DataSource = null;
			this.depthArrayChannel.DefaultValue = "";
			this.depthArrayChannel.DoValidation = true;
			this.depthArrayChannel.ErrorProviderBuddy = null;
			this.depthArrayChannel.Force = true;
			this.depthArrayChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
			this.depthArrayChannel.Name = "depthArrayChannel";
			this.depthArrayChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.depthArrayChannel.Required = true;

			resources.ApplyResources(this.elevationChannel, "elevationChannel");
			this.elevationChannel.DataSource = null;
			this.elevationChannel.DefaultValue = "";
			this.elevationChannel.DoValidation = true;
			this.elevationChannel.ErrorProviderBuddy = null;
			this.elevationChannel.Force = false;
			this.elevationChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
			this.elevationChannel.Name = "elevationChannel";
			this.elevationChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;

			resources.ApplyResources(this.propertyContains, "propertyContains");
			this.propertyContains.DataSource = null;
			this.propertyContains.DefaultValue = "";
			this.propertyContains.DoValidation = true;
			this.propertyContains.ErrorProviderBuddy = null;
			this.propertyContains.Force = true;
			this.propertyContains.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
			this.propertyContains.Name = "propertyContains";
			this.propertyContains.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
			this.propertyContains.SelectedValueChanged += new System.EventHandler(this.propertyContains_SelectedValueChanged);

			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";

			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);

			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;

			this.dataArrayChannelLabel.BuddyControl = this.dataArrayChannel;
			resources.ApplyResources(this.dataArrayChannelLabel, "dataArrayChannelLabel");
			this.dataArrayChannelLabel.Name = "dataArrayChannelLabel";

			this.propertyArrayChannelLabel.BuddyControl = this.depthArrayChannel;
			resources.ApplyResources(this.propertyArrayChannelLabel, "propertyArrayChannelLabel");
			this.propertyArrayChannelLabel.Name = "propertyArrayChannelLabel";

			this.elevationChannelLabel.BuddyControl = this.elevationChannel;
			resources.ApplyResources(this.elevationChannelLabel, "elevationChannelLabel");
			this.elevationChannelLabel.Name = "elevationChannelLabel";

			this.labelControl1.BuddyControl = this.propertyContains;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";

			this.ini.ContainerControl = this;
			this.ini.GroupName = "LOAD_ARRAY_PROPERTY_FROM_CHANNEL";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = this.deleteCheckBox;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "DELETE_PROPERTY_CHANNEL";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] { intParameter1 };
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.dataArrayChannel;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "DATA_CHANNEL";
			stringParameter2.BuddyControl = this.depthArrayChannel;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "DEPTH_CHANNEL";
			stringParameter3.BuddyControl = this.elevationChannel;
			stringParameter3.DefaultValue = "Elevation";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "ELEVATION_CHANNEL";
			stringParameter4.BuddyControl = this.propertyContains;
			stringParameter4.DefaultValue = "0";
			stringParameter4.HelpDescription = "(none)";
			stringParameter4.Name = "PROPERTY_CONTAINS";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] { stringParameter1, stringParameter2, stringParameter3, stringParameter4 };

			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.propertyContains);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.elevationChannel);
			this.Controls.Add(this.elevationChannelLabel);
			this.Controls.Add(this.deleteCheckBox);
			this.Controls.Add(this.depthArrayChannel);
			this.Controls.Add(this.dataArrayChannel);
			this.Controls.Add(this.propertyArrayChannelLabel);
			this.Controls.Add(this.dataArrayChannelLabel);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_Database_LoadArrayPropertyFromChannel";
			this.Name = "LoadArrayPropertyFromChannel";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
