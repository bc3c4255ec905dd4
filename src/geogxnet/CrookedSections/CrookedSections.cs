using System;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GridUtils;

using GEO = GeoEngine.Core.GXNet;

using static Ixritra.Core.Data;

namespace Ixritra.GX.CrookedSections
{
	/// <summary>Layout Profiles.</summary>
	public partial class CrookedSection : BaseForm
  {
    /// <summary>
    /// If DefaultCellSizeZ() returns dummy, no calculation is possible.  Usually this comes from
    /// no elevation channel being defined.
    /// </summary>
    /// <param name="DepthVA">depth VA. If null, the depths are read from the depth channel of the
    /// longest line.</param>
    /// <returns>typical Z cell size, dummy if not able to be calculated.</returns>
    public double DefaultCellSizeZ(GEO.CVA DepthVA)
    {
      double result = DoubleDummy;

    	GEO.CVA vaDepth = null;
    	int channel = -1;
      try
      {
        if (!this.isSeparateDepthArray)
        {
          int cLen = this.baseVV.iLength();

          if (cLen > 1)
          {
            double r0 = baseVV.rGetReal(0);
            double rN = baseVV.rGetReal(cLen - 1);


            // CrookedSection coordinates are assumed to be projected!

            if (r0 != DoubleDummy && rN != DoubleDummy)
            {
              // Average spacing along the line: the distance between first and last base values
              // over the number of intervals. Example: 0 to 1000 over 11 samples gives 100.
              result = Math.Abs(r0 - rN) / (cLen - 1);
              result = GEO.CMATH.rRound(result, 3);
            }
          }
        }
        else
        {
          string depthChannel = this.depthArray.strGetName();
        	if (depthChannel.Length > 0)
				{
					if (DepthVA == null)
					{
						channel = hDB.FindChan(depthChannel);
						// Returning here still runs the finally block; channel is -1 so nothing is
						// unlocked.
						if (channel == -1) { return DoubleDummy;}
						hDB.LockSymb(channel, 0, -1);
						vaDepth = GEO.CVA.CreateExt(5, 0, numberOfVAColumns);
						hDB.GetChanVA(longestLineSymb, channel, vaDepth);
					}
					else
					{
						vaDepth = DepthVA;
					}

						// The depth channel may be empty; the result then stays dummy.
						if (vaDepth.iLen() > 0)
						{
						  // depth range
						  using (GEO.CVV vv = GEO.CVV.CreateExt(5, 0))
						  {
						    int depthLen = vaDepth.iLen();
						    int nCol = vaDepth.iCol();

						    double tempDistance = 0;
						    int countZvalue = 0;
						    for (int i = 0; i < depthLen; i++)
						    {
						      vaDepth.GetVV(i, 0, vv);
						      // Finds the first non-dummy depth in the row, searching forward from
						      // column 0.
						      int cMdum0 = vv.iFindDum(0, nCol - 1, 1, 0);
						      if (cMdum0 != -1)
						      {
						        // Finds the last non-dummy depth, searching backward; equal
						        // indices mean a single valid value, which gives no spacing.
						        int cMdum1 = vv.iFindDum(0, nCol - 1, 1, 1);
						        if (cMdum0 != cMdum1)
						        {
						          double r0 = vv.rGetReal(cMdum0);
						          double rN = vv.rGetReal(cMdum1);
						          tempDistance += Math.Abs(r0 - rN);
						          // Counts intervals, not samples, so the result is the mean depth
						          // step. Example: depths 0 to 50 in columns 0 to 5 add 50 and 5,
						          // giving 10.
						          countZvalue += cMdum1 - cMdum0;
						        }
						      }
						    }

						    if (countZvalue > 0)
						    {
						      result = tempDistance / countZvalue;
						    }
						  }
						}
					}
				}
      }
      finally
      {
				if (channel != -1) { hDB.UnLockSymb(channel); }
				// A caller-supplied VA is owned by the caller and is not disposed here.
				if (DepthVA == null && vaDepth != null)
				{
					vaDepth.Dispose();
				}
      }

      if (result != DoubleDummy)
      {
        result = GEO.CMATH.rRound(result, 3);
      }

      return result;
    }


    /// <summary>
    /// If DefaultCellSize() returns dummy, no calculation is possible; usually this comes from
    /// no elevation channel being defined.
    /// </summary>
    /// <returns>typical cell size, dummy if not able to be calculated.</returns>
    public double DefaultCellSize(GEO.CVA depthVA)
    {
      double distanceXResult = this.defaultCellSizeX;
      double distanceZResult = this.DefaultCellSizeZ(depthVA);

      double result;
      // A dummy in one direction falls back to the other; both dummy gives dummy.
      if (distanceXResult == DoubleDummy && distanceZResult == DoubleDummy)
      {
        result = DoubleDummy;
      }
      else if (distanceXResult == DoubleDummy)
      {
        result = distanceZResult;
      }
      else if (distanceZResult == DoubleDummy)
      {
        result = distanceXResult;
      }
      else
      {
        // Geometric mean of the two sizes, keeping one square cell between them: X 100 and Z 10
        // give about 31.623.
        result = Math.Sqrt(distanceXResult * distanceZResult);
      }

      // Rounding is applied even to the dummy value, so the dummy comparisons by callers rely on
      // rounding leaving it unchanged.
      result = GEO.CMATH.rRound(result, 3);

      return result;
    }


    /// <summary>
    /// Enables or disables the display method advanced options button.
    /// </summary>
    private void EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod()
    {
      // Decide whether or not the display method advanced options button should be enabled.
      string displayMethodString = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

      // Any method other than pixel plot or none is treated as gridding and gets editable cell
      // sizes.
      bool isGriddingMethod = !displayMethodString.Equals("PIXEL_PLOT") && !displayMethodString.Equals("NONE");

      bool hasAdvancedDisplayMethodOptions = displayMethodString.Equals("MINCURV_GRIDDING") ||
        displayMethodString.Equals("IDW_GRIDDING");

      bool isButtonEnabled = hasAdvancedDisplayMethodOptions;

      this.advancedGriddingOptionsButton.Enabled = isButtonEnabled;
      this.advancedGriddingOptionsButton.Visible = isButtonEnabled;

      // Cell sizes are cleared to dummy when no grid is made.
      if (!isGriddingMethod)
      {
        this.editRealControlCellSizeX.SetValue(DoubleDummy);
        this.editRealControlCellSizeZ.SetValue(DoubleDummy);
      }
      this.editRealControlCellSizeX.Enabled = isGriddingMethod;
      // Minimum curvature uses one cell size for both directions, so Z is locked and follows X.
      this.editRealControlCellSizeZ.Enabled = isGriddingMethod && !displayMethodString.Equals("MINCURV_GRIDDING");
    }


    /// <summary>
    /// Setup and calls the MinimumCurvatureAdvancedOptions dialog.
    /// </summary>
    private void MinimumCurvatureAdvancedOptionsDialog()
    {
      MinimumCurvatureAdvancedOptions minimumCurvatureAdvancedOptions = new MinimumCurvatureAdvancedOptions();

      minimumCurvatureAdvancedOptions.DataRange = this.dataRange;
      minimumCurvatureAdvancedOptions.CellSize = this.editRealControlCellSizeX.dGetValue();

      minimumCurvatureAdvancedOptions.Run();
    }


    /// <summary>
    /// Setup and calls the IDWGriddingAdvancedOptions dialog.
    /// </summary>
    private void IDWGriddingAdvancedOptionsDialog()
    {
      IDWGriddingAdvancedOptions idwGriddingAdvancedOptions = new IDWGriddingAdvancedOptions();

      idwGriddingAdvancedOptions.Run();
    }


    /// <summary>
    /// Creates the default grid file name.
    /// </summary>
    /// <param name="displayMethod">Display method</param>
    /// <param name="line">line name</param>
    /// <returns>GRID file name</returns>
    public string CreateDefaultGridFileName(string displayMethod, string line)
    {
      string fileName;
      // Without a prefix the name is just the line; the data channel name is added only with a
      // prefix.
      if (!string.IsNullOrEmpty(this.prefix.strGetValue()))
      {
        fileName = string.Format(TranslateForm._n("{0}_{1}_{2}"), this.prefix.strGetValue(), this.dataArray.strGetName(), line);
      }
      else
      {
        fileName = line;
      }
      // Other display methods get no suffix or grid extension.
      if (displayMethod.Equals(TranslateForm._n("MINCURV_GRIDDING")))
      {
        fileName = string.Format(TranslateForm._n("{0}_MC.grd(GRD)"), fileName);
      }
      else if (displayMethod.Equals(TranslateForm._n("IDW_GRIDDING")))
      {
        fileName = string.Format(TranslateForm._n("{0}_IDW.grd(GRD)"), fileName);
      }
      else if (displayMethod.Equals(TranslateForm._n("DIRECT_GRIDDING")))
      {
        fileName = string.Format(TranslateForm._n("{0}_DG.grd(GRD)"), fileName);
      }

      return fileName;
    }


    /// <summary>
    /// Changed event handler for the comboBoxControlDisplayMethod.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, EventArgs e)
    {
      // Ignores changes fired while the form is being built, before the other controls are set up.
      if (this.isConstructing)
      {
        return;
      }

      // Display method.
      string displayMethodString = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

      bool isDisplayMethodNone = displayMethodString.Equals("NONE");

      // Change the display method required based on the selection
      this.dataArray.Required = !isDisplayMethodNone;

      this.EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();
    }


    /// <summary>
    /// BtnClick event handler. Calculates a default cell size and sets the value of the editRealControlCellSize.
    /// </summary>
    /// <param name="sender">Sender of the BtnClick event.</param>
    /// <param name="e">Event arguments.</param>
    private void editRealControlCellSizeX_BtnClick(object sender, EventArgs e)
    {
      // Z enabled means X and Z are independent, so only the along-line spacing is used for X.
      if (editRealControlCellSizeZ.Enabled)
      {
        double distance = this.defaultCellSizeX;

        if (distance == DoubleDummy)
        {
          MessageBox.Show(_("Unable to calculate default cell size in X - unable to calculate distances along the line"), _("Default cell size - X"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }

        editRealControlCellSizeX.SetValue(distance);
      }
      else
      {
        double distance = DefaultCellSize(null);
        if (distance == DoubleDummy)
        {
          string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
          MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        else
        {
          editRealControlCellSizeX.SetValue(distance);
        }
        // Z is locked to X here, so it takes the same value, dummy included, to stay in step.
        editRealControlCellSizeZ.SetValue(distance);
      }
    }


    /// <summary>
    /// BtnClick event handler. Calculates a default cell size and sets the value of the editRealControlCellSize.
    /// </summary>
    /// <param name="sender">Sender of the BtnClick event.</param>
    /// <param name="e">Event arguments.</param>
    private void editRealControlCellSizeZ_BtnClick(object sender, EventArgs e)
    {
      double distance = this.DefaultCellSizeZ(null);
      if (distance == DoubleDummy)
      {
        string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
        MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }

      editRealControlCellSizeZ.SetValue(distance);
    }


    private void editRealControlCellSizeX_Leave(object sender, EventArgs e)
    {
      // Keeps the locked Z cell size equal to X after the user edits X.
      if (!this.editRealControlCellSizeZ.Enabled)
      {
        double sizeX = this.editRealControlCellSizeX.dGetValue();
        this.editRealControlCellSizeZ.SetValue(sizeX);
      }
    }

    /// <summary>
    /// Click event handler that opens the display method's advanced options dialog.
    /// </summary>
    /// <param name="sender">Sender of the BtnClick event.</param>
    /// <param name="e">Event arguments.</param>
    private void advancedGriddingOptionsButton_Click(object sender, EventArgs e)
    {
      string displayMethodString = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

      if (displayMethodString.Equals("MINCURV_GRIDDING"))
      {
        this.MinimumCurvatureAdvancedOptionsDialog();
      }
      else if (displayMethodString.Equals("IDW_GRIDDING"))
      {
        this.IDWGriddingAdvancedOptionsDialog();
      }
      else
      {
        MessageBox.Show(_("No advanced options for this display method."));
      }
    }


    /// <summary>
    /// Checked changed event handler for the top of section checkbox.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    private void plotTopOfSection_CheckedChanged(object sender, EventArgs e)
    {
      this.EnableDisableTopProfileControls();
      this.topographyControl.Required = this.IsTopoChannelRequired();
    }

    private void EnableDisableTopProfileControls()
    {
      bool enable = this.plotTopOfSection.Checked;

      this.lineThickness.Enabled = enable;
      this.lineThickness.Required = enable;
      this.lineThicknessLabel.Enabled = enable;

      this.lineColour.Enabled = enable;
      this.lineColourLabel.Enabled = enable;
    }

    /// <summary>
    /// Checked changed event handler for the location symbols checkbox.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    private void plotLocationSymbols_CheckedChanged(object sender, EventArgs e)
    {
      this.EnableDisableLocationsSymbolsControls();
      this.topographyControl.Required = this.IsTopoChannelRequired();
    }

    private void EnableDisableLocationsSymbolsControls()
    {
      bool enable = this.plotLocationSymbols.Checked;

      this.symbolSize.Enabled = enable;
      this.symbolSize.Required = enable;
      this.symbolSizeLabel.Enabled = enable;

      this.symbolEdgeColour.Enabled = enable;
      this.symbolEdgeColourLabel.Enabled = enable;

      this.symbolFillColour.Enabled = enable;
      this.symbolFillColourLabel.Enabled = enable;
    }

    /// <summary>
    /// Returns true if a topography channel is required; otherwise false. 
    /// </summary>
    /// <returns>True if a topography channel is required; otherwise false.</returns>
    private bool IsTopoChannelRequired()
    {
      bool retrunVal = false;

        if (this.isDatabaseSource())
        {
          if (this.plotTopOfSection.Checked || this.plotLocationSymbols.Checked)
          {
            // A topography channel is needed only when plotting from a database with
            // top-of-section or symbols on and no elevation channel chosen.
            retrunVal = string.IsNullOrEmpty(this.elevationControl.strGetName());
          }
        }

      return retrunVal;
    }


    private void PopulateAlignmentControl()
    {
      this.alignment.AddItem(_("Left justify"), (int) SectionAlignment.Left);
      // The integer values stored must match SectionAlignment names or values, as
      // GetSectionAlignment parses the selected value back to the enum.
      this.alignment.AddItem(_("Centre"), (int) SectionAlignment.Center);
      this.alignment.AddItem(_("Right justify"), (int) SectionAlignment.Right);
      this.alignment.AddItem(_("Align on eastings"), (int) SectionAlignment.XAxis);
      this.alignment.AddItem(_("Align on northings"), (int) SectionAlignment.YAxis);
    }


    private SectionAlignment GetSectionAlignment()
    {
      SectionAlignment align = SectionAlignment.Left;
      // If parsing fails, TryParse sets align to the default value of the enum rather than leaving
      // Left in place.
      Enum.TryParse<SectionAlignment>(this.alignment.strGetValue(), out align);
      return align;
    }


    private void RealignSections()
    {
      // With fewer than two views there is nothing to align against.
      if (this.viewList.Count < 2)
      {
        return;
      }

      SectionAlignment align = GetSectionAlignment();
      // Left is also the fallback when the stored value cannot be parsed, and leaves the views
      // where they were placed.
      if (align == SectionAlignment.Left)
      {
        return;
      }

      if (align == SectionAlignment.Center || align == SectionAlignment.Right)
      {
        JustifySections(align);
        return;
      }

      if (align == SectionAlignment.XAxis || align == SectionAlignment.YAxis)
      {
        AlignSectionsByCoordinate(align);
        return;
      }
    }


    private void AlignSectionsByCoordinate(SectionAlignment align)
    {
      double[] minCoord = new double[this.viewList.Count];
      double[] maxCoord = new double[this.viewList.Count];
      double[] coordWidth = new double[this.viewList.Count];
      int i = 0;
      // get the west edge and width of all the profiles

      foreach (string v in this.viewList)
      {
        using (GEO.CMVIEW iview = GEO.CMVIEW.Create(this.map, v, 0))
        {
          using (GEO.CIPJ ipj = GEO.CIPJ.Create())
          using (GEO.CIPJ ipjln = GEO.CIPJ.Create())
          {
            iview.GetIPJ(ipj);
            // The copy with orientation cleared gives a plain projection; converting through it
            // turns the section's oriented left and right ends into real eastings and northings.
            ipj.Copy(ipjln);
            ipjln.ClearOrientation();
            using (GEO.CPJ pj = GEO.CPJ.CreateIPJ(ipj, ipjln))
            {
              double left, bottom, right, top;

              left = right = bottom = top = 0.0;
              iview.Extent(1, 2, ref left, ref top, ref right, ref bottom);

              double l, b, r, t;
              l = b = r = t = 0.0;
              iview.Extent(1, 0, ref l, ref t, ref r, ref b);

              // Both ends are converted at the top edge, so only the horizontal ends of the
              // section matter.
              double eastingLeft = l;
              double northingLeft = t;
              double zo = 0.0;
              pj.ConvertXYZ(ref eastingLeft, ref northingLeft, ref zo);

              double eastingRight = r;
              double northingRight = t;
              zo = 0.0;
              pj.ConvertXYZ(ref eastingRight, ref northingRight, ref zo);

              if (align == SectionAlignment.XAxis)
              {
                // Sections may run in either direction, so the smaller and larger converted
                // coordinate are taken rather than assuming left is west.
                minCoord[i] = eastingLeft > eastingRight ? eastingRight : eastingLeft;
                maxCoord[i] = eastingLeft < eastingRight ? eastingRight : eastingLeft;
              }
              else if (align == SectionAlignment.YAxis)
              {
                minCoord[i] = northingLeft > northingRight ? northingRight : northingLeft;
                maxCoord[i] = northingLeft < northingRight ? northingRight : northingLeft;
              }

              // Map-unit width of the view, used later to derive the map-units-per-coordinate
              // ratio.
              coordWidth[i] = right - left;

              i++;
            }
          }
        }
      }

      double totalWidth, totalSumWidths, avMin;
      avMin = double.MaxValue;
      totalWidth = 0.0;
      totalSumWidths = 0.0;
      // Iterates to i, the number of views actually measured, which equals viewList.Count unless
      // the loop above was cut short.
      for (int j = 0; j < i; j++)
      {
        double width = (maxCoord[j] - minCoord[j]);

        // width equals the divisor, so each term reduces to coordWidth[j] and totalSumWidths is
        // the sum of the map widths; a view whose coordinate span is zero adds nothing.
        if (width != 0.0)
        {
          totalSumWidths += width * coordWidth[j] / (maxCoord[j] - minCoord[j]);
        }
        totalWidth += width;
        avMin = Math.Min(avMin, minCoord[j]);
      }

      // Ratio converts ground coordinate units to map units: the total map width of all views over
      // their total coordinate span. Example: two views 100 and 300 map units wide spanning 1000
      // and 3000 m give 400 / 4000 = 0.1 map units per metre.
      if (totalWidth == 0.0)
      {
        return;
      }
      double ratio = totalSumWidths / totalWidth;
      // Offset chosen so the smallest coordinate of all views maps to map position 0; with ratio
      // 0.1 and avMin 500000, zero is -50000.
      double zero = -ratio * avMin;

      // move profiles
      int z = 0;
      foreach (string v in this.viewList)
      {
        using (GEO.CMVIEW iview = GEO.CMVIEW.Create(this.map, v, 2))
        {
          double left, bottom, right, top;
          left = bottom = right = top = 0.0;

          double leftw, bottomw, rightw, topw;
          leftw = bottomw = rightw = topw = 0.0;

          iview.Extent(1, 2, ref left, ref top, ref right, ref bottom);
            iview.Extent(1, 0, ref leftw, ref topw, ref rightw, ref bottomw);
          // Each view is centred on the midpoint of its coordinate range, so views covering the
          // same eastings or northings line up vertically.
          double xCenter = 0.5 * (minCoord[z] + maxCoord[z]);
          double displacement = xCenter * ratio + zero;
          double currentDisplacement = 0.5 * (left + right);
          // Only the horizontal position moves; top and both scales are passed back unchanged, so
          // the view keeps its size.
          double shiftValue = displacement - currentDisplacement;

          iview.ScaleWindow(leftw, topw, rightw, bottomw, left + shiftValue, top, iview.rScaleMM(), iview.rScaleYMM());
          z++;
        }
      }
    }


    private void JustifySections(SectionAlignment align)
    {
      double maxWidth = 0.0;
      // Start at the extremes so the first view's edges always replace them.
      double defaultLeft = double.MaxValue;
      double farRight = double.MinValue;
      // get the first left edge and maximum width of all the profiles
      foreach (string v in this.viewList)
      {
        using (GEO.CMVIEW iview = GEO.CMVIEW.Create(this.map, v, 2))
        {
          double left, bottom, right, top;
          left = bottom = right = top = 0.0;

          iview.Extent(1, 2, ref left, ref top, ref right, ref bottom);

          maxWidth = Math.Max(maxWidth, right - left);
          defaultLeft = Math.Min(defaultLeft, left);
          farRight = Math.Max(farRight, right);
        }
      }

      // justify
      foreach (string v in this.viewList)
      {
        using (GEO.CMVIEW iview = GEO.CMVIEW.Create(this.map, v, 2))
        {
          double left, bottom, right, top;
          left = bottom = right = top = 0.0;

          double leftw, bottomw, rightw, topw;
          leftw = bottomw = rightw = topw = 0.0;

          iview.Extent(1, 2, ref left, ref top, ref right, ref bottom);
          iview.Extent(1, 0, ref leftw, ref topw, ref rightw, ref bottomw);

          double width = right - left;

          if (align == SectionAlignment.Left)
          {
            left = defaultLeft;
          }
          else if (align == SectionAlignment.Right)
          {
            // Right justify: every view's right edge lands at defaultLeft + maxWidth. Example:
            // widths 80 and 100 from left 10 put both right edges at 110.
            left = defaultLeft + maxWidth - width;
          }
          else
          {
            // Centre: half the unused width goes on each side, so a view 80 wide among a 100
            // maximum starts 10 units in.
            left = defaultLeft + 0.5 * (maxWidth - width); // other case
          }

          iview.ScaleWindow(leftw, topw, rightw, bottomw, left, top, iview.rScaleMM(), iview.rScaleYMM());
        }
      }
    }
  }
}
