/*
 * Plots a chosen IP channel as coloured spheres in the current 3D view, with one sphere placed
 * below the electrode midpoint for each sample. InitializeForm locks the current database and map,
 * creates the view, and fills the channel and line-selection controls from INI values. Run either
 * shows the dialog or, in script mode, reloads the controls from INI, and then calls Execute.
 * Execute finds and locks the Tx/Rx location channels, filters the lines, and runs a per-line math
 * expression that writes the CX/CY/CZ plot positions. It then builds a colour zone table and draws
 * one sphere group per line. The database, map and view handles and the channel symbols are shared
 * fields; Dispose releases the handles and unlocks everything locked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

using CDB = GeoEngine.Core.GXNet.CDB;
using CMAP = GeoEngine.Core.GXNet.CMAP;
using CMVIEW = GeoEngine.Core.GXNet.CMVIEW;
using CITR = GeoEngine.Core.GXNet.CITR;

namespace Ixritra.GX.IP
{
	[Translation("ip", "GX")]
	public class PseudoSection3D : BaseForm
	{
		/// <summary>
		/// Handles created or locked in InitializeForm and Execute live for the whole form; Dispose
		/// releases or unlocks them only when they are non-null.
		/// </summary>
		private CIP hIP;
		private CEDB hEDB;
		private CDB hDB;
		private CEMAP hEMAP;
		private CMAP hMAP;
		private CMVIEW hMVIEW;
		private CITR hITR;
		/// <summary>
		/// Symbols of the receiver (r) and transmitter (t) electrode location channels;
		/// GetLockedChannel leaves -1 where a channel is absent, and haveAllChannelsForThisArray
		/// tests for that -1.
		/// </summary>
		private int r1x;
		private int r1y;
		private int r1z;
		private int r2x;
		private int r2y;
		private int r2z;
		private int t1x;
		private int t1y;
		private int t1z;
		private int t2x;
		private int t2y;
		private int t2z;
		/// <summary>
		/// Names of the output position channels that the math expression assigns and
		/// PlotSymbolsForLine reads.
		/// </summary>
		private string xChanName;
		private string yChanName;
		private string zChanName;
		private int xChan;
		private int yChan;
		private int zChan;
		private int ipChan;
		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl channelLabel;
		private ComboBoxControl channel;
		private EditRealControl symbolSize;
		private LabelControl symbolSizeLabel;
		private LabelControl colourTableLabel;
		private ColorZoneEditControl colourTable;
		private ComboBoxControl lineSelection;
		private LabelControl lineSelectionLabel;
		private INI ini;
		/// <summary>
		/// Filled only outside script mode; in script mode these stay empty and -1, which is why
		/// the "Displayed line" choice is refused there.
		/// </summary>
		private string currentLine = string.Empty;
		private int currentLineSymb = -1;

		public PseudoSection3D()
		{
			this.InitializeComponent();
		}

		public PseudoSection3D(IntPtr pGeo)
			: base(pGeo)
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// A non-null hDB means hEDB.Lock succeeded, so both the channel symbol locks and the
			// database lock are released together.
			if (this.hDB != null)
			{
				this.hDB.UnLockAllSymb();
				this.hEDB.UnLock();
			}
			if (this.hMVIEW != null)
			{
				this.hMVIEW.Dispose();
			}
			// hMAP is non-null only after hEMAP.Lock, so the unlock is keyed on it.
			if (this.hMAP != null)
			{
				this.hEMAP.UnLock();
			}
			if (this.hIP != null)
			{
				this.hIP.Dispose();
			}
			if (this.hITR != null)
			{
				this.hITR.Dispose();
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeForm()
		{
			this.StartGrowFormDuringTranslation();
			this.TranslateControls();
			base.InitializeForm();
			this.hEMAP = CEMAP.Current();
			// Interactive runs must start from a 3D view, because the view name read below is
			// needed to create the drawing view.
			if (CSYS.iInteractive() == 1 && this.hEMAP.iIs3DView() == 0)
			{
				CSYS.Abort(base._("This GX can only be run from within the 3D viewer."));
			}
			string viewName = string.Empty;
			// Interactive runs save the 3D view name under VIEW, and script runs read it back, so
			// a replayed script draws into the same view.
			if (CSYS.iInteractive() == 1)
			{
				this.hEMAP.IGet3DViewName(ref viewName);
				CSYS.SetString(this.ini.GroupName, "VIEW", viewName);
			}
			else
			{
				CSYS.GtString(this.ini.GroupName, "VIEW", ref viewName);
			}
			this.lineSelection.AddItem(base._("Displayed line"), TranslateForm._n("D"));
			this.lineSelection.AddItem(base._("Selected lines"), TranslateForm._n("S"));
			this.lineSelection.AddItem(base._("All lines"), TranslateForm._n("A"));
			this.ini.RefreshControl(this.lineSelection);
			// The stored LINES value is compared without regard to case; a script cannot use "D"
			// because it has no current line to plot.
			bool displayedLine = this.lineSelection.strGetValue().Equals(TranslateForm._n("D"), StringComparison.OrdinalIgnoreCase);
			if (CSYS.iScript() == 1 && displayedLine)
			{
				CSYS.Abort(base._("Cannot selected displayed line in OM script mode."));
			}
			this.hEDB = CEDB.Current();
			if (CSYS.iScript() == 0)
			{
				this.hEDB.IGetCurLine(ref this.currentLine);
				this.currentLineSymb = this.hEDB.GetCurLineSymb();
			}
			// The database and map are locked before the view is created and the channel list is
			// read; Dispose depends on these locks being taken.
			this.hDB = this.hEDB.Lock();
			this.hEMAP.MakeCurrent();
			this.hMAP = this.hEMAP.Lock();
			this.hMVIEW = CMVIEW.Create(this.hMAP, viewName, 2);
			this.hIP = CIP.Create();
			CLST chanList = null;
			try
			{
				chanList = CLST.Create(84);
				this.hDB.ChanLST(chanList);
				// The full channel list is narrowed by the IP library before it fills the channel
				// combo box, so only the channels it keeps can be selected.
				CIP.WinnowChanList2(chanList, this.hDB);
				this.channel.Init(chanList, 0);
				this.ini.RefreshControl(this.channel);
			}
			finally
			{
				if (chanList != null)
				{
					((CHANDLE)chanList).Dispose();
				}
			}
			this.EndGrowFormDuringTranslation();
		}

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool valid = true;
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				valid = false;
			}
			if (valid)
			{
				CLST lineList = null;
				try
				{
					bool invalidLines;
					bool notGeoreferenced;

					// Validation builds the same filtered list as Execute; an empty list is the
					// only case reported as an error here.
					lineList = this.GetValidLineLST(out invalidLines, out notGeoreferenced);
					if (lineList.iSize() == 0)
					{
						string errorMessage;

						// The message depends on the line-selection mode; when both flags are set,
						// the invalid-line wording wins.
						if (this.lineSelection.strGetValue().Equals(TranslateForm._n("D")))
						{
							if (invalidLines)
							{
								errorMessage = base._("The displayed line is not a valid IP line");
							}
							else
							{
								errorMessage = base._("The displayed line does not contain the required geo-referenced Tx and Rx locations");
							}
						}
						else if (this.lineSelection.strGetValue().Equals(TranslateForm._n("S")))
						{
							if (invalidLines)
							{
								errorMessage = base._("The selected lines are not valid IP lines");
							}
							else
							{
								errorMessage = base._("The selected lines do not contain the required geo-referenced Tx and Rx locations");
							}
						}
						else if (invalidLines)
						{
							errorMessage = base._("The database lines are not valid IP lines");
						}
						else
						{
							errorMessage = base._("The database lines do not contain the required geo-referenced Tx and Rx locations");
						}
						if (bUseErrorProvider)
						{
							base.ControlErrorProvider.SetError(this.lineSelection, errorMessage);
						}
						strINIError = strINIError + this.lineSelection.FormatINIErrorString(errorMessage);
						valid = false;
					}
				}
				finally
				{
					if (lineList != null)
					{
						((CHANDLE)lineList).Dispose();
					}
				}
			}
			return valid;
		}

		[CGXAttribute("")]
		public void Run()
		{
			DialogResult dialogResult = DialogResult.OK;
			try
			{
				this.InitializeForm();
				// Non-interactive runs skip the dialog and load the control values from INI, so
				// Execute sees the same settings either way.
				if (CSYS.iInteractive() != 0)
				{
					dialogResult = base.ShowDialog();
				}
				else
				{
					this.ini.RefreshControls();
				}
			}
			catch (ApplicationException ex)
			{
				// An ApplicationException with an empty message is treated as a cancel, so Execute
				// is skipped; any other message aborts the GX.
				if (ex.Message.Length > 0)
				{
					CSYS.Abort(ex.Message);
				}
				else
				{
					dialogResult = DialogResult.Cancel;
				}
			}
			catch (Exception ex)
			{
				CSYS.Abort(base.CreateGXFailureMessage(ex.Message));
			}
			if (dialogResult == DialogResult.OK)
			{
				try
				{
					this.Execute();
				}
				catch (Exception ex)
				{
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		private void Execute()
		{
			string message = string.Empty;
			// Validation runs again because script runs never pass through the OK button.
			if (!this.bValidateDialog(ref message, false))
			{
				CSYS.Abort(message);
			}
			// Each Tx/Rx location channel is looked up and locked if present; missing ones stay -1
			// and later remove lines from the list.
			this.r1x = this.GetLockedChannel(TranslateForm._n("r1x_"));
			this.r1y = this.GetLockedChannel(TranslateForm._n("r1y_"));
			this.r1z = this.GetLockedChannel(TranslateForm._n("r1z_"));
			this.r2x = this.GetLockedChannel(TranslateForm._n("r2x_"));
			this.r2y = this.GetLockedChannel(TranslateForm._n("r2y_"));
			this.r2z = this.GetLockedChannel(TranslateForm._n("r2z_"));
			this.t1x = this.GetLockedChannel(TranslateForm._n("t1x_"));
			this.t1y = this.GetLockedChannel(TranslateForm._n("t1y_"));
			this.t1z = this.GetLockedChannel(TranslateForm._n("t1z_"));
			this.t2x = this.GetLockedChannel(TranslateForm._n("t2x_"));
			this.t2y = this.GetLockedChannel(TranslateForm._n("t2y_"));
			this.t2z = this.GetLockedChannel(TranslateForm._n("t2z_"));
			this.xChanName = TranslateForm._n("CX");
			this.yChanName = TranslateForm._n("CY");
			this.zChanName = TranslateForm._n("CZ");
			// GetChannel creates CX, CY and CZ when they are absent, so the per-line expression
			// has existing channels to assign.
			this.xChan = this.GetChannel(this.xChanName);
			this.yChan = this.GetChannel(this.yChanName);
			this.zChan = this.GetChannel(this.zChanName);
			CLST lineList = null;
			bool invalidLines = false;
			bool notGeoreferenced = false;
			try
			{
				lineList = this.GetValidLineLST(out invalidLines, out notGeoreferenced);
				if (lineList.iSize() == 0)
				{
					if (invalidLines)
					{
						CSYS.Abort(base._("there are no valid IP lines to plot."));
					}
					else
					{
						CSYS.Abort(base._("required geo-referenced channels are missing. Please geo-reference your IP database by running IP | Process | georeference IP database"));
					}
				}
				int lineSymb = -1;
				string lineName = string.Empty;
				int lineCount = lineList.iSize();
				// The first pass runs the array-specific expression on every line before any
				// plotting, so every CX/CY/CZ value exists before stats and colours are computed.
				for (int i = 0; i < lineCount; i++)
				{
					lineList.GtSymbItem(i, ref lineName, ref lineSymb);
					int arrayType = this.hIP.iLineArrayType(this.hDB, lineName);
					this.RunMathExpressionForLine(this.hIP, lineSymb, arrayType);
				}
				// The output channels are looked up again and locked now that the expression has
				// written them; ipChan is the user's chosen channel.
				this.xChan = this.GetLockedChannel(this.xChanName);
				this.yChan = this.GetLockedChannel(this.yChanName);
				this.zChan = this.GetLockedChannel(this.zChanName);
				this.ipChan = this.GetLockedChannel(this.channel.strGetName());
				this.hITR = this.GetColorZonesForCurrentData(lineList);
				// -1e+32 is the unset value (the INI default), so the size falls back to the
				// A-spacing default and then to 1.0 if that is also unset.
				double symbSize = this.symbolSize.dGetValue();
				if (symbSize == -1e+32)
				{
					symbSize = this.GetDefaultSymbolSize();
				}
				if (symbSize == -1e+32)
				{
					symbSize = 1.0;
				}
				for (int j = 0; j < lineCount; j++)
				{
					lineList.GtSymbItem(j, ref lineName, ref lineSymb);
					this.PlotSymbolsForLine(lineName, lineSymb, symbSize);
				}
			}
			finally
			{
				if (lineList != null)
				{
					((CHANDLE)lineList).Dispose();
				}
			}
			// Lines skipped during filtering are only reported after plotting, as information
			// messages.
			if (invalidLines)
			{
				string warning = string.Format(base._("One or more lines were skipped because they were not valid IP lines."));
				MessageBox.Show(warning, base._("3D Pseudo-Section"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			if (notGeoreferenced)
			{
				string warning = string.Format(base._("One or more lines were skipped because required georeferenced Rx or Tx location channels were not found."));
				MessageBox.Show(warning, base._("3D Pseudo-Section"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private CITR GetColorZonesForCurrentData(CLST lineLST)
		{
			string defaultColorTableFileName = GXUtilities.GetDefaultColorTableFileName(this.colourTable.ZoneFile);
			CITR itr = CITR.CreateFile(defaultColorTableFileName);
			// A zone file that already has a zone model type other than -1 is used as loaded;
			// otherwise zones are spread by equal area over the plotted data.
			if (itr.iGetZoneModelType() != -1)
			{
				return itr;
			}
			CST stats = null;
			try
			{
				stats = this.GetStatsForAllPlottedValues(lineLST);
				itr.EqualArea(stats, -1e+32);
			}
			finally
			{
				if (stats != null)
				{
					((CHANDLE)stats).Dispose();
				}
			}
			return itr;
		}

		/// <summary>
		/// Returns stats that the caller disposes. The first pass only gathers a count, minimum and
		/// maximum. The stats are then reset, a 100-bin histogram is set over that range, and the
		/// same data is fed again. Equal-area zoning therefore works from a histogram spanning the
		/// actual values.
		/// </summary>
		private CST GetStatsForAllPlottedValues(CLST lineLST)
		{
			int lineCount = lineLST.iSize();
			CST stats = null;
			CVV xVV = null;
			CVV yVV = null;
			CVV zVV = null;
			CVV ipVV = null;
			try
			{
				stats = CST.Create();
				xVV = CVV.Create(1, 0);
				yVV = CVV.Create(1, 0);
				zVV = CVV.Create(1, 0);
				ipVV = CVV.Create(1, 0);
				for (int i = 0; i < lineCount; i++)
				{
					string lineName = string.Empty;
					int lineSymb = -1;
					lineLST.GtSymbItem(i, ref lineName, ref lineSymb);
					this.hDB.GetChanVV(lineSymb, this.xChan, xVV);
					this.hDB.GetChanVV(lineSymb, this.yChan, yVV);
					this.hDB.GetChanVV(lineSymb, this.zChan, zVV);
					this.hDB.GetChanVV(lineSymb, this.ipChan, ipVV);
					// Resampling x, y and z to the fiducials of the IP values and then removing
					// dummies across all four keeps the arrays aligned index for index.
					xVV.ReFidVV(ipVV);
					yVV.ReFidVV(ipVV);
					zVV.ReFidVV(ipVV);
					CVVU.RemoveDummy4(xVV, yVV, zVV, ipVV);
					stats.DataVV(ipVV);
				}
				double itemCount = stats.rGetInfo(0);
				// Aborts when no sample has all four values non-dummy, because there would be
				// nothing to colour.
				if (itemCount == 0.0)
				{
					CSYS.Abort(base._("There were no valid items found to plot"));
				}
				double minimum = stats.rGetInfo(3);
				double maximum = stats.rGetInfo(4);
				// A constant channel gives a zero-width range, so it is widened by one; for
				// example, all values of 5 become the range 5 to 6.
				if (minimum == maximum)
				{
					maximum = minimum + 1.0;
				}
				stats.Reset();
				stats.Histogram2(100, minimum, maximum);
				for (int j = 0; j < lineCount; j++)
				{
					string lineName = string.Empty;
					int lineSymb = -1;
					lineLST.GtSymbItem(j, ref lineName, ref lineSymb);
					this.hDB.GetChanVV(lineSymb, this.xChan, xVV);
					this.hDB.GetChanVV(lineSymb, this.yChan, yVV);
					this.hDB.GetChanVV(lineSymb, this.zChan, zVV);
					this.hDB.GetChanVV(lineSymb, this.ipChan, ipVV);
					xVV.ReFidVV(ipVV);
					yVV.ReFidVV(ipVV);
					zVV.ReFidVV(ipVV);
					CVVU.RemoveDummy4(xVV, yVV, zVV, ipVV);
					stats.DataVV(ipVV);
				}
			}
			finally
			{
				if (xVV != null)
				{
					((CHANDLE)xVV).Dispose();
				}
				if (yVV != null)
				{
					((CHANDLE)yVV).Dispose();
				}
				if (zVV != null)
				{
					((CHANDLE)zVV).Dispose();
				}
				if (ipVV != null)
				{
					((CHANDLE)ipVV).Dispose();
				}
			}
			return stats;
		}

		/// <summary>
		/// The caller owns and disposes the returned list. "D" uses the captured current line and
		/// "A" uses every database line; any other value falls to the selected lines. Lines the IP
		/// library rejects set invalidLines. Lines missing the location channels their array type
		/// needs set notGeoreferenced.
		/// </summary>
		private CLST GetValidLineLST(out bool invalidLines, out bool notGeoreferenced)
		{
			CLST lineList = CLST.Create(84);
			invalidLines = false;
			notGeoreferenced = false;
			string selection = this.lineSelection.strGetValue().ToUpper();
			if (selection.Equals(TranslateForm._n("D")))
			{
				lineList.AddItem(this.currentLine, this.currentLineSymb.ToString());
			}
			else if (selection.Equals(TranslateForm._n("A")))
			{
				this.hDB.LineLST(lineList);
			}
			else
			{
				this.hDB.SelectedLineLST(lineList);
			}
			int lineSymb = -1;
			string lineName = string.Empty;
			int lineCount = lineList.iSize();
			// The loop walks backwards so that DelItem at index i does not shift the indices still
			// to be visited, which are all lower.
			for (int i = lineCount - 1; i >= 0; i--)
			{
				lineList.GtSymbItem(i, ref lineName, ref lineSymb);
				if (this.hIP.isValidLine(this.hDB, lineName) == 0)
				{
					lineList.DelItem(i);
					invalidLines = true;
					continue;
				}
				int arrayType = this.hIP.iLineArrayType(this.hDB, lineName);
				if (!this.haveAllChannelsForThisArray(arrayType))
				{
					lineList.DelItem(i);
					notGeoreferenced = true;
				}
			}
			return lineList;
		}

		/// <summary>
		/// Relies on hITR and the x/y/z/ip channel symbols already being set by Execute. Each
		/// line's spheres go into their own group, named from "SYMB", the channel and the line.
		/// </summary>
		private void PlotSymbolsForLine(string lineName, int lineSymb, double symbSize)
		{
			string groupName = string.Empty;
			CSTR.IGenGroupName(TranslateForm._n("SYMB"), this.channel.strGetName(), lineName, ref groupName);
			this.hMVIEW.StartGroup(groupName, 1);
			CVV xVV = null;
			CVV yVV = null;
			CVV zVV = null;
			CVV ipVV = null;
			try
			{
				xVV = CVV.Create(1, 0);
				yVV = CVV.Create(1, 0);
				zVV = CVV.Create(1, 0);
				ipVV = CVV.Create(1, 0);
				this.hDB.GetChanVV(lineSymb, this.xChan, xVV);
				this.hDB.GetChanVV(lineSymb, this.yChan, yVV);
				this.hDB.GetChanVV(lineSymb, this.zChan, zVV);
				this.hDB.GetChanVV(lineSymb, this.ipChan, ipVV);
				xVV.ReFidVV(ipVV);
				yVV.ReFidVV(ipVV);
				zVV.ReFidVV(ipVV);
				CVVU.RemoveDummy4(xVV, yVV, zVV, ipVV);
				// The count comes from xVV alone, which holds because RemoveDummy4 leaves all four
				// arrays the same length.
				int count = xVV.iLength();
				for (int i = 0; i < count; i++)
				{
					double x = xVV.rGetReal(i);
					double y = yVV.rGetReal(i);
					double z = zVV.rGetReal(i);
					double value = ipVV.rGetReal(i);
					// Each sample's colour comes from the zone table before the sphere is drawn,
					// since FillColor sets the current fill for the next sphere.
					int color = this.hITR.iColorValue(value);
					this.hMVIEW.FillColor(color);
					this.hMVIEW.Sphere3D(x, y, z, symbSize);
				}
			}
			finally
			{
				if (xVV != null)
				{
					((CHANDLE)xVV).Dispose();
				}
				if (yVV != null)
				{
					((CHANDLE)yVV).Dispose();
				}
				if (zVV != null)
				{
					((CHANDLE)zVV).Dispose();
				}
				if (ipVV != null)
				{
					((CHANDLE)ipVV).Dispose();
				}
			}
		}

		/// <summary>
		/// Compiles the expression against the database and applies it to the one line, so the
		/// results are written into that line's channels.
		/// </summary>
		private void RunMathExpressionForLine(CIP hIP, int lineSymb, int arrayType)
		{
			string expression = this.GetMathExpression(hIP, arrayType);
			CEXP exp = null;
			try
			{
				exp = CEXP.Create(this.hDB, expression, 4096);
				CDU.Math(this.hDB, lineSymb, exp);
			}
			finally
			{
				if (exp != null)
				{
					((CHANDLE)exp).Dispose();
				}
			}
		}

		/// <summary>
		/// Builds an expression that first computes the electrode midpoint (CUTM) and a separation
		/// vector (CX/CY/CZ) from the array type. It then gets the horizontal and full
		/// half-lengths, an azimuth phi and a signed dip psi. Finally it places the plot point at
		/// the midpoint, moved sideways by sin(psi)*CXY along phi and down by cos(psi)*CXYZ. Array
		/// type 1 chooses R1, the R1/R2 mean, or R2 from the PLDP convention.
		/// </summary>
		private string GetMathExpression(CIP hIP, int arrayType)
		{
			string expression = string.Empty;
			expression = string.Format(TranslateForm._n(""));
			if (arrayType == 0)
			{
				expression = string.Format(TranslateForm._n("{0} @CUTMX=(@CR1X+@CR2X+@CT1X+@CT2X)/4.0; @CUTMY=(@CR1Y+@CR2Y+@CT1Y+@CT2Y)/4.0; @CUTMZ=(@CR1Z+@CR2Z+@CT1Z+@CT2Z)/4.0; "), expression);
				expression = string.Format(TranslateForm._n("{0} @CX = (@CR1X+@CR2X-@CT1X-@CT2X)/2.0; @CY = (@CR1Y+@CR2Y-@CT1Y-@CT2Y)/2.0; @CZ = (@CR1Z+@CR2Z-@CT1Z-@CT2Z)/2.0; "), expression);
			}
			else if (arrayType == 1)
			{
				int convention = hIP.iPLDPConvention();
				if (convention == 0)
				{
					expression = string.Format(TranslateForm._n("{0} @CUTMX=(@CR1X+@CT1X)/2.0; @CUTMY=(@CR1Y+@CT1Y)/2.0; @CUTMZ=(@CR1Z+@CT1Z)/2.0; "), expression);
					expression = string.Format(TranslateForm._n("{0} @CX = @CR1X-@CT1X; @CY = @CR1Y-@CT1Y; @CZ = @CR1Z-@CT1Z; "), expression);
				}
				else if (convention == 1)
				{
					expression = string.Format(TranslateForm._n("{0} @CUTMX=((@CR1X+@CR2X)/2.0+@CT1X)/2.0; @CUTMY=((@CR1Y+@CR2Y)/2.0+@CT1Y)/2.0; @CUTMZ=((@CR1Z+@CR2Z)/2.0+@CT1Z)/2.0; "), expression);
					expression = string.Format(TranslateForm._n("{0} @CX = (@CR1X+@CR2X)/2.0-@CT1X; @CY = (@CR1Y+@CR2Y)/2.0-@CT1Y; @CZ = (@CR1Z+@CR2Z)/2.0-@CT1Z; "), expression);
				}
				else if (convention == 2)
				{
					expression = string.Format(TranslateForm._n("{0} @CUTMX=(@CR2X+@CT1X)/2.0; @CUTMY=(@CR2Y+@CT1Y)/2.0; @CUTMZ=(@CR2Z+@CT1Z)/2.0;"), expression);
					expression = string.Format(TranslateForm._n("{0} @CX = @CR2X-@CT1X; @CY = @CR2Y-@CT1Y; @CZ = @CR2Z-@CT1Z; "), expression);
				}
				else
				{
					CSYS.Abort(base._("Unsupported PLPD plot convention"));
				}
			}
			else if (arrayType == 2)
			{
				// Type 2 starts over from the empty format, which gives the same starting text as
				// the line at the top of the method.
				expression = string.Format(TranslateForm._n(""));
				expression = string.Format(TranslateForm._n("{0} @CUTMX=(@CR1X+@CT1X)/2.0; @CUTMY=(@CR1Y+@CT1Y)/2.0; @CUTMZ=(@CR1Z+@CT1Z)/2.0; "), expression);
				expression = string.Format(TranslateForm._n("{0} @CX = @CR1X-@CT1X; @CY = @CR1Y-@CT1Y; @CZ = @CR1Z-@CT1Z; "), expression);
			}
			else
			{
				CSYS.Abort(base._("Unsupported IP Array type"));
			}
			// Worked example for type 2 with R1=(10,0,0) and T1=(0,0,0): CUTM=(5,0,0), CX=10,
			// CY=0, CZ=0, so CXY=5 and CXYZ=5.
			expression = string.Format(TranslateForm._n("{0} @CXY = sqrt(@CX**2+@CY**2)/2.0; @CXYZ = sqrt(@CX**2+@CY**2+@CZ**2)/2.0; "), expression);
			if (arrayType == 2)
			{
				// Type 2 takes its direction from R1 to T1, and the other types from R1 to R2. The
				// direction sets the quadrant base of phi and the sign of psi.
				expression = string.Format(TranslateForm._n("{0} @CDIRX= (@CT1X-@CR1X); @CDIRY= (@CT1Y-@CR1Y); @CDIRZ= (@CT1Z-@CR1Z); "), expression);
			}
			else
			{
				expression = string.Format(TranslateForm._n("{0} @CDIRX= (@CR2X-@CR1X); @CDIRY= (@CR2Y-@CR1Y); @CDIRZ= (@CR2Z-@CR1Z); "), expression);
			}
			// The base angle is 0, 90, 180 or 270 from the signs of CDIRX and CDIRY. A near-zero
			// CX forces phi to 90. In the example, CDIR=(-10,0,0) gives base 90 and
			// phi=atan(0)+90=90.
			expression = string.Format(TranslateForm._n("{0} @CBASE =(@CDIRY>=0.0)?((@CDIRX>=0.0)?0.0:90.0):((@CDIRX<0.0)?180.0:270); @CPHI =(ABS(@CX)<0.0001)?90.0:ATAN(ABS(@CY/@CX))/3.14159265*180.0+@CBASE; "), expression);
			expression = string.Format(TranslateForm._n("{0} @CSINPHI =SIN_DEG(@CPHI); @CCOSPHI =COS_DEG(@CPHI); @CSIGN= (@CDIRZ>=0)?1.0:-1.0; "), expression);
			// A near-zero CXYZ gives psi 0. In the example, psi=acos(5/5)=0, so the point lands at
			// (5,0,-5), straight below the midpoint by the half-length.
			expression = string.Format(TranslateForm._n("{0} @CPSI = (@CXYZ<0.0001)?0.0:@CSIGN*ACOS(@CXY/@CXYZ)/3.14159265*180.0; @CCOSPSI=COS_DEG(@CPSI); @CSINPSI=SIN_DEG(@CPSI); "), expression);
			expression = string.Format(TranslateForm._n("{0} {1} = @CUTMX+@CSINPSI*@CXY*@CCOSPHI; {2} = @CUTMY+@CSINPSI*@CXY*@CSINPHI; {3} = @CUTMZ-@CCOSPSI*@CXYZ ; "), new object[4]
			{
				expression,
				this.xChanName,
				this.yChanName,
				this.zChanName
			});
			return expression;
		}

		/// <summary>
		/// Gives the channels each array type needs. Type 0 needs all twelve location channels.
		/// Type 1 needs everything except T2. Type 2 needs only R1 and T1, and type 3 needs R1 and
		/// R2. Any other type fails.
		/// </summary>
		private bool haveAllChannelsForThisArray(int arrayType)
		{
			bool result = true;
			switch (arrayType)
			{
			case 0:
				if (this.r1x == -1 || this.r1y == -1 || this.r1z == -1 || this.r2x == -1 || this.r2y == -1 || this.r2z == -1 || this.t1x == -1 || this.t1y == -1 || this.t1z == -1 || this.t2x == -1 || this.t2y == -1 || this.t2z == -1)
				{
					result = false;
				}
				break;
			case 1:
				if (this.r1x == -1 || this.r1y == -1 || this.r1z == -1 || this.r2x == -1 || this.r2y == -1 || this.r2z == -1 || this.t1x == -1 || this.t1y == -1 || this.t1z == -1)
				{
					result = false;
				}
				break;
			case 2:
				if (this.r1x == -1 || this.r1y == -1 || this.r1z == -1 || this.t1x == -1 || this.t1y == -1 || this.t1z == -1)
				{
					result = false;
				}
				break;
			case 3:
				if (this.r1x == -1 || this.r1y == -1 || this.r1z == -1 || this.r2x == -1 || this.r2y == -1 || this.r2z == -1)
				{
					result = false;
				}
				break;
			default:
				result = false;
				break;
			}
			return result;
		}

		/// <summary>
		/// Locks only a channel that exists; FindChan's -1 is passed through so callers can test
		/// for absence.
		/// </summary>
		private int GetLockedChannel(string chanName)
		{
			int symb = this.hDB.FindChan(chanName);
			if (symb != -1)
			{
				this.hDB.LockSymb(symb, 0, -1);
			}
			return symb;
		}

		/// <summary>
		/// Unlike GetLockedChannel, this creates a missing channel instead of returning -1, and it
		/// does not lock it.
		/// </summary>
		private int GetChannel(string chanName)
		{
			int symb = this.hDB.FindChan(chanName);
			if (symb == -1)
			{
				symb = this.hDB.CreateSymb(chanName, 2, 0, 5);
			}
			return symb;
		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.bValidateDialog())
				{
					// Setting DialogResult to None keeps the dialog open despite the OK button's
					// own DialogResult, and the INI is not saved.
					this.DialogResult = DialogResult.None;
				}
				else
				{
					this.ini.SyncDiskToMatchCurrentControls();
				}
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// Errors are cleared so that a failed check does not leave pending errors; the
				// dialog stays open so the user can correct input.
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Uses the A-spacing of the first line in the filtered selection, scaled by 0.1; for
		/// example, an A-spacing of 20 gives a symbol size of 2.0. It returns -1e+32 when no line
		/// passes the filter or the A-spacing is itself -1e+32.
		/// </summary>
		private double GetDefaultSymbolSize()
		{
			double aSpacing = -1e+32;
			double scale = 0.1;
			CLST lineList = null;
			try
			{
				bool invalidLines;
				bool notGeoreferenced;
				lineList = this.GetValidLineLST(out invalidLines, out notGeoreferenced);
				int lineSymb = -1;
				string lineName = string.Empty;
				if (lineList.iSize() == 0)
				{
					MessageBox.Show(base._("There are no lines in the current selection that can be used for plotting pseudo-sections; cannot retrieve the A-spacing value."), base._("3D Pseudo-Section"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return -1e+32;
				}
				lineList.GtSymbItem(0, ref lineName, ref lineSymb);
				aSpacing = this.hIP.rASpacing(this.hDB, lineName);
			}
			finally
			{
				if (lineList != null)
				{
					((CHANDLE)lineList).Dispose();
				}
			}
			if (aSpacing != -1e+32)
			{
				return aSpacing * scale;
			}
			return -1e+32;
		}

		/// <summary>
		/// Called from the calculator button of the symbol-size box; the box is left unchanged when
		/// no default can be found.
		/// </summary>
		private void symbolSize_BtnClick(object sender, EventArgs e)
		{
			double defaultSymbolSize = this.GetDefaultSymbolSize();
			if (defaultSymbolSize != -1e+32)
			{
				this.symbolSize.SetValue(defaultSymbolSize);
			}
		}

		/// <summary>
		/// Builds the controls and binds them to the INI group PSEUDOSECTION3D: SYMBOL_SIZE
		/// defaults to the -1e32 unset value, CHAN to empty, COLOR to colour.tbl and LINES to "D".
		/// The OK button's click handler validates before the dialog closes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PseudoSection3D));
			Ixritra.GX.Controls.RealParameter symbolSizeParameter = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter channelParameter = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter colourParameter = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter linesParameter = new Ixritra.GX.Controls.StringParameter();
			symbolSize = new Ixritra.GX.Controls.EditRealControl();
			channel = new Ixritra.GX.Controls.ComboBoxControl();
			lineSelection = new Ixritra.GX.Controls.ComboBoxControl();
			m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			channelLabel = new Ixritra.GX.Controls.LabelControl();
			symbolSizeLabel = new Ixritra.GX.Controls.LabelControl();
			colourTableLabel = new Ixritra.GX.Controls.LabelControl();
			colourTable = new Ixritra.GX.Controls.ColorZoneEditControl();
			lineSelectionLabel = new Ixritra.GX.Controls.LabelControl();
			ini = new Ixritra.GX.Controls.INI(components);
			m_panelButtons.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(symbolSize, "symbolSize");
			symbolSize.BitmapButton = true;
			symbolSize.ButtonImage = Ixritra.GX.Properties.Resources.calculator2;
			symbolSize.ErrorProviderBuddy = null;
			symbolSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AddParentHeightToAnchorFamilyHeight;
			symbolSize.MaximumLength = 32767;
			symbolSize.MinimumValue = 0.0;
			symbolSize.MinimumValueInclusive = false;
			symbolSize.Name = "symbolSize";
			symbolSize.Required = false;
			symbolSize.Value = -1e32;
			symbolSize.BtnClick += new EventHandler(symbolSize_BtnClick);
			componentResourceManager.ApplyResources(channel, "channel");
			channel.DataSource = null;
			channel.DefaultValue = "";
			channel.ErrorProviderBuddy = null;
			channel.Force = true;
			channel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AddParentHeightToAnchorFamilyHeight;
			channel.Name = "channel";
			channel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.None;
			channel.Required = true;
			lineSelection.DataSource = null;
			lineSelection.DefaultValue = "";
			lineSelection.ErrorProviderBuddy = null;
			componentResourceManager.ApplyResources(lineSelection, "lineSelection");
			lineSelection.Force = true;
			lineSelection.Name = "lineSelection";
			lineSelection.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.ItemData;
			lineSelection.Required = true;
			componentResourceManager.ApplyResources(m_panelButtons, "m_panelButtons");
			m_panelButtons.Controls.Add(m_btnOK);
			m_panelButtons.Controls.Add(m_btnCancel);
			m_panelButtons.Name = "m_panelButtons";
			componentResourceManager.ApplyResources(m_btnOK, "m_btnOK");
			m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			m_btnOK.DialogResult = DialogResult.OK;
			m_btnOK.Name = "m_btnOK";
			m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
			m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			m_btnOK.UseVisualStyleBackColor = true;
			m_btnOK.Click += new EventHandler(m_btnOK_Click);
			componentResourceManager.ApplyResources(m_btnCancel, "m_btnCancel");
			m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
			m_btnCancel.DialogResult = DialogResult.Cancel;
			m_btnCancel.Name = "m_btnCancel";
			m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			m_btnCancel.UseVisualStyleBackColor = true;
			channelLabel.BuddyControl = channel;
			componentResourceManager.ApplyResources(channelLabel, "channelLabel");
			channelLabel.Name = "channelLabel";
			symbolSizeLabel.BuddyControl = symbolSize;
			componentResourceManager.ApplyResources(symbolSizeLabel, "symbolSizeLabel");
			symbolSizeLabel.Name = "symbolSizeLabel";
			colourTableLabel.BuddyControl = colourTable;
			componentResourceManager.ApplyResources(colourTableLabel, "colourTableLabel");
			colourTableLabel.Name = "colourTableLabel";
			colourTable.Brightness = 0.0;
			colourTable.ErrorProviderBuddy = null;
			componentResourceManager.ApplyResources(colourTable, "colourTable");
			colourTable.Name = "colourTable";
			colourTable.Reversed = false;
			colourTable.ZoneFile = "";
			lineSelectionLabel.BuddyControl = lineSelection;
			componentResourceManager.ApplyResources(lineSelectionLabel, "lineSelectionLabel");
			lineSelectionLabel.Name = "lineSelectionLabel";
			ini.ContainerControl = this;
			ini.GroupName = "PSEUDOSECTION3D";
			ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			symbolSizeParameter.BuddyControl = symbolSize;
			symbolSizeParameter.DefaultValue = -1e32;
			symbolSizeParameter.HelpDescription = "(none)";
			symbolSizeParameter.Name = "SYMBOL_SIZE";
			ini.RealParameters = new Ixritra.GX.Controls.RealParameter[1]
			{
				symbolSizeParameter
			};
			channelParameter.BuddyControl = channel;
			channelParameter.DefaultValue = "";
			channelParameter.HelpDescription = "(none)";
			channelParameter.Name = "CHAN";
			colourParameter.BuddyControl = colourTable;
			colourParameter.DefaultValue = "colour.tbl";
			colourParameter.HelpDescription = "(none)";
			colourParameter.Name = "COLOR";
			linesParameter.BuddyControl = lineSelection;
			linesParameter.DefaultValue = "D";
			linesParameter.HelpDescription = "(none)";
			linesParameter.Name = "LINES";
			ini.StringParameters = new Ixritra.GX.Controls.StringParameter[3]
			{
				channelParameter,
				colourParameter,
				linesParameter
			};
			base.AcceptButton = m_btnOK;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = m_btnCancel;
			base.Controls.Add(colourTable);
			base.Controls.Add(lineSelectionLabel);
			base.Controls.Add(lineSelection);
			base.Controls.Add(colourTableLabel);
			base.Controls.Add(symbolSize);
			base.Controls.Add(symbolSizeLabel);
			base.Controls.Add(channelLabel);
			base.Controls.Add(channel);
			base.Controls.Add(m_panelButtons);
			base.HelpTopicID = "geogxnet.Ixritra_GX_IP_PseudoSection3D";
			base.Name = "PseudoSection3D";
			m_panelButtons.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
