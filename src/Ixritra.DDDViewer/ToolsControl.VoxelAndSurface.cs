/*
 * Keeps the voxel, surface and interpretation panels of the tools control in step with the
 * selected layer's info objects (m_vi, m_si/m_childsi, or the selected interpretation group or
 * item), and passes user edits back to the view. Sync methods fill the controls while m_bInternal
 * is true, and handlers that check that flag ignore these programmatic changes, so values are not
 * echoed back to the view. Handlers compare each control with the info object, call the view only
 * on a difference, and then update the info object so the two agree. A voxel statistics dialog is
 * kept in g_voxStatsDlg and reused while visible. The isosurface button turns the current clip
 * range and a matching colour into parameters for a GP command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GeDataObject = Ixritra.DDDViewer;

namespace Ixritra.DDDViewer
{
  public partial class ToolsControl : Ixritra.GX.Controls.Helpers.TranslateUserControl
  {
    #region Methods
    /// <summary>
    /// Sync all voxel controls to the info object information.
    /// </summary>
    public void SyncVoxelProperties()
    {
      // Raised while the controls are filled so that guarded change handlers return early; it is
      // cleared before UpdateVoxelStatsIfVisible, which does nothing while the flag is set.
      m_bInternal = true;

      // transparency
      c_voxTransp.Transparency = m_vi.Transparency;

      // clip range
      c_clipData.Limits = m_vi.LimitsData;
      c_clipData.Value = m_vi.ClipData;
      c_clipData.RangeChanged += c_voxClipData_RangeChanged;

      // pane units
      c_clipSpatial.SetClippingControlValuesFromClipInfo(m_vi);

      // Thematic voxels show the lithology-unit button instead of the colour button, and the
      // colour bar button takes the left edge and width of the stats button.
      if (m_vi.Thematic)
      {
        this.c_btnVoxLithUnit.Visible = true;
        this.c_btnVoxelColor.Visible = false;

        // resize the PlotColourBar button so that it is lined up with edit codes (LithUnit) and takes the same place as the Edit Colours button behind it
        // left-side
        this.c_btnPlotColourBar.Location = new Point(this.c_btnVoxStats.Left, this.c_btnPlotColourBar.Top);

        // width
        this.c_btnPlotColourBar.Width = this.c_btnVoxStats.Width;

        // Text
        this.c_btnPlotColourBar.Text = this._("Colour Legend");
      }
      else
      {
        // not thematic ..

        // show voxel colour button
        this.c_btnVoxelColor.Visible = true;
        this.c_gbDataClip.Visible = true;

        // left side is where VoxLithUnit was
        this.c_btnPlotColourBar.Location = new Point(this.c_btnVoxelColor.Right + 4, this.c_btnPlotColourBar.Top);

        // width
        this.c_btnPlotColourBar.Width = this.c_btnVoxelColor.Width;

        // Text
        this.c_btnPlotColourBar.Text = this._("Colour Bar");
      }

      // style 
      c_rbtnVoxWire.Checked = m_vi.Wireframe;
      // Both radio buttons are set from the same flag, so exactly one of them is checked.
      c_rbtnVoxFill.Checked = !m_vi.Wireframe;
      c_chkbVoxBoxOutline.Checked = m_vi.Box;

      // The factor is shown as "N:1", for example "4:1" for a factor of 4.
      int resamplingFactor = GetVoxelDownSamplingFactor();

      c_voxelDisplayLabel1.Text = this._("Resampled voxel display");
      c_voxelDisplayLabel2.Text = string.Format(_n("{0}:1"), resamplingFactor);

      Ixritra.Engine.Map.SWIG.render_settings renderSettings = view.GetRenderSettings();

      // When the render settings force full resolution, the slider is disabled and pinned at its
      // maximum of 1, which in reversed slider terms means index 0.
      if (renderSettings.DisplayVoxelsAtHighestResolution)
      {
        // This user has settings that require voxels always be displayed
        // at the highest resolution
        HideVoxelDisplayWarningControls();
        c_voxelResolutionIndexTrackBar.Enabled = false;
        c_voxelResolutionIndexTrackBar.Minimum = 0;
        c_voxelResolutionIndexTrackBar.Maximum = 1;
        c_voxelResolutionIndexTrackBar.Value = 1;
      }
      else
      {
        // Index 0 is full resolution; any larger index means the display is resampled, so the
        // warning controls are shown.
        if (m_vi.CurrentResolutionIndex > 0)
        {
          ShowVoxelDisplayWarningControls();
        }
        else
        {
          HideVoxelDisplayWarningControls();
        }

        if (m_vi.NumResolutionIndices > 1)
        {
          c_voxelResolutionIndexTrackBar.Enabled = true;
          c_voxelResolutionIndexTrackBar.Minimum = 0;
          c_voxelResolutionIndexTrackBar.Maximum = m_vi.NumResolutionIndices - 1;
          // The slider runs opposite to the index. With 4 indices, Maximum is 3, so current index
          // 1 gives Value 2 and full resolution sits at the right end.
          c_voxelResolutionIndexTrackBar.Value = c_voxelResolutionIndexTrackBar.Maximum - m_vi.CurrentResolutionIndex;
        }
        else
        {
          // This voxel only has one level of detail
          c_voxelResolutionIndexTrackBar.Enabled = false;
          // A voxel with a single level of detail is pinned the same way as the forced
          // full-resolution case, with the slider disabled.
          c_voxelResolutionIndexTrackBar.Minimum = 0;
          c_voxelResolutionIndexTrackBar.Maximum = 1;
          c_voxelResolutionIndexTrackBar.Value = 1;
        }
      }

      ShowVoxelControls();

      m_bInternal = false;

      UpdateVoxelStatsIfVisible();
    }

    private void UpdateVoxelStatsIfVisible()
    {
      // Refreshes only when the dialog exists, is not disposed, is visible, and no sync is
      // running.
      if (m_vi != null && g_voxStatsDlg != null && !g_voxStatsDlg.IsDisposed && g_voxStatsDlg.Visible && !m_bInternal)
      {
        ShowVoxelStats();
      }
    }

    public void ShowVoxelStats()
    {
      // These strings are filled through the ref parameters of GetVoxStats.
      string valid = string.Empty;
      string dummies = string.Empty;
      string volume = string.Empty;
      string min = string.Empty;
      string max = string.Empty;
      string mean = string.Empty;
      string stdDev = string.Empty;

      // Some of these outputs only have meaning if this is a thematic voxel
      Ixritra.Engine.Map.SWIG.IVOXD thematicsVOXD = View.GetVoxStats(m_vi.Name, ref valid, ref dummies, ref volume,
        ref min, ref max, ref mean, ref stdDev);

      // A missing, disposed or hidden dialog is replaced with a new one; a visible one is reused
      // and only has its fields refreshed.
      if (g_voxStatsDlg == null || g_voxStatsDlg.IsDisposed || !g_voxStatsDlg.Visible)
      {
        if (g_voxStatsDlg != null)
        {
          g_voxStatsDlg.Dispose();
        }

        g_voxStatsDlg = new VoxStats(this.APGUI);
      }

      g_voxStatsDlg.c_editName.SetValue(System.IO.Path.GetFileName(m_vi.FileName));
      g_voxStatsDlg.c_editValid.SetValue(valid);
      g_voxStatsDlg.c_editDummies.SetValue(dummies);
      g_voxStatsDlg.c_editVolume.SetValue(volume);
      g_voxStatsDlg.c_editMin.SetValue(min);
      g_voxStatsDlg.c_editMax.SetValue(max);
      g_voxStatsDlg.c_editMean.SetValue(mean);
      g_voxStatsDlg.c_editStdDev.SetValue(stdDev);
      if (m_vi.Thematic)
      {
        g_voxStatsDlg.VOXD = thematicsVOXD;
        // Restores the height remembered from an earlier thematic display; -1 means no height has
        // been recorded.
        if (g_lastThematicHeight != -1)
          g_voxStatsDlg.Height = g_lastThematicHeight;
        g_voxStatsDlg.FormBorderStyle = FormBorderStyle.Sizable;
        g_voxStatsDlg.SizeGripStyle = SizeGripStyle.Show;
      }
      else
      {
        g_voxStatsDlg.VOXD = null;
        // When showing non-thematic stats, the current height is remembered if it is above the
        // minimum. Otherwise a recorded height is reset to 404.
        if (g_voxStatsDlg.Height > g_voxStatsDlg.MinimumSize.Height)
          g_lastThematicHeight = g_voxStatsDlg.Height;
        else
        {
          if (g_lastThematicHeight != -1)
            g_lastThematicHeight = 404;
        }
        // Non-thematic stats have no VOXD content, so the dialog shrinks to its minimum height and
        // cannot be resized.
        g_voxStatsDlg.Height = g_voxStatsDlg.MinimumSize.Height;
        g_voxStatsDlg.FormBorderStyle = FormBorderStyle.FixedDialog;
        g_voxStatsDlg.SizeGripStyle = SizeGripStyle.Hide;
      }

      g_voxStatsDlg.ToolsOwner = this;
      // Records which voxel info the dialog is now showing.
      g_viLastStats = m_vi;

      if (!g_voxStatsDlg.Visible)
      {
        g_voxStatsDlg.Show(this);
      }
    }


    private void c_voxTransp_TransparencyChanged(object sender, EventArgs e)
    {
      // Ignores transparency values set during a sync.
      if (m_bInternal) return;

      SetItemTransparency(m_vi, c_voxTransp.Transparency);
    }

    private void c_voxClipData_RangeChanged(object sender, EventArgs e)
    {
      if (m_bInternal) return;

      if (m_vi == null)
        return;

      // The view is clipped only when a bound actually differs, so setting the same range again
      // does nothing.
      if (c_clipData.Value.LowerBound != m_vi.ClipData.LowerBound || c_clipData.Value.UpperBound != m_vi.ClipData.UpperBound)
      {
        View.SetClipRange(m_vi.Name, c_clipData.Value.LowerBound, c_clipData.Value.UpperBound);
        m_vi.ClipData = c_clipData.Value;
        UpdateVoxelStatsIfVisible();
      }

      // The isosurface button is enabled only when the clip range is narrower than the limits on
      // at least one side. For example, with limits 0–100, a clip of 0–100 disables it and a clip
      // of 10–100 enables it.
      isosurfaceToolStripButton.Enabled =
        (m_vi.ClipData.LowerBound != c_clipData.Limits.LowerBound ||
         m_vi.ClipData.UpperBound != c_clipData.Limits.UpperBound);
    }

    private void c_rbtnVoxFill_CheckedChanged(object sender, EventArgs e)
    {
      // A checked Fill button means Wireframe should be false, so equal values signal a mismatch.
      // For example, Wireframe true with Fill checked sets wireframe off.
      if (m_vi.Wireframe == c_rbtnVoxFill.Checked)
      {
        this.View.SetWireframe(m_vi.Name, !c_rbtnVoxFill.Checked);
        m_vi.Wireframe = !c_rbtnVoxFill.Checked;
      }
    }

    private void c_rbtnVoxWire_CheckedChanged(object sender, EventArgs e)
    {
      // Both radio handlers fire when the pair switches; whichever runs second finds
      // m_vi.Wireframe already updated and does nothing.
      if (m_vi.Wireframe != c_rbtnVoxWire.Checked)
      {
        this.View.SetWireframe(m_vi.Name, c_rbtnVoxWire.Checked);
        m_vi.Wireframe = c_rbtnVoxWire.Checked;
      }
    }

    private void c_chkbVoxBoxOutline_CheckedChanged(object sender, EventArgs e)
    {
      // The view is called only when the checkbox disagrees with the stored Box flag.
      if (m_vi.Box != c_chkbVoxBoxOutline.Checked)
      {
        this.View.SetDisplayBox(m_vi.Name, c_chkbVoxBoxOutline.Checked);
        m_vi.Box = c_chkbVoxBoxOutline.Checked;
      }          
    }

    private void c_voxelResolutionIndexTrackBar_Scroll(object sender, EventArgs e)
    {
      if (m_bInternal) return;

      // Slider is displayed in the opposite direction
      int sliderValue = c_voxelResolutionIndexTrackBar.Maximum - c_voxelResolutionIndexTrackBar.Value;
      // Converts the reversed slider back to an index: Maximum 3 and Value 3 request index 0.
      if (sliderValue != m_vi.CurrentResolutionIndex)
      {
        // The slider has changed. Actually change the display and update
        // the controls to confirm what the voxel renderer is doing
        View.SetVoxelResolutionIndex(m_vi.Name, sliderValue);
        View.RedrawNow();

        int actualResolutionIndex = 0;
        // The renderer may apply a different index than the one requested, so the actual index is
        // read back after the redraw and the slider is moved to match it.
        View.GetVoxelCurrentResolutionIndex(m_vi.Name, ref actualResolutionIndex);

        m_vi.CurrentResolutionIndex = actualResolutionIndex;
        // Guards the programmatic slider change below from re-entering this handler.
        m_bInternal = true;
        c_voxelResolutionIndexTrackBar.Value = c_voxelResolutionIndexTrackBar.Maximum - m_vi.CurrentResolutionIndex;


        int resamplingFactor = GetVoxelDownSamplingFactor();

        c_voxelDisplayLabel1.Text = this._("Resampled voxel display");
        c_voxelDisplayLabel2.Text = string.Format(_n("{0}:1"), resamplingFactor);

        if (m_vi.CurrentResolutionIndex > 0)
        {
          ShowVoxelDisplayWarningControls();
        }
        else
        {
          HideVoxelDisplayWarningControls();
        }

        m_bInternal = false;
      }
    }

    private void c_btnVoxelColor_Click(object sender, EventArgs e)
    {
      this.View.ColourTool(m_vi.Name);
    }

    private void c_btnVoxStats_Click(object sender, EventArgs e)
    {
      ShowVoxelStats();
    }
    /// <summary>
    /// Subscribed to the metadata tool so the map redraws as selections change while the dialog is
    /// open.
    /// </summary>
    void Litho_SelectedChanged(object sender, EventArgs e)
    {
      View.Redraw();
    }

    private void c_btnVoxLithUnit_Click(object sender, EventArgs e)
    {
      string valid = string.Empty;
      string dummies = string.Empty;
      string volume = string.Empty;
      string min = string.Empty;
      string max = string.Empty;
      string mean = string.Empty;
      string stdDev = string.Empty;
      Ixritra.Engine.Map.SWIG.IVOXD pVOXD = View.GetVoxStats(m_vi.Name, ref valid, ref dummies, ref volume,
        ref min, ref max, ref mean, ref stdDev);

      // Save initial selections so that we can prevent un-needed map redraws if selection state doesn't change
      Ixritra.Engine.Core.SWIG.IVV pVVSelectionsCopies = null;
      Ixritra.Engine.Core.SWIG.IVV pVVSelections = null;
      try
      {
        pVVSelections = pVOXD.ipThematicSelectionsVV();
        // Creates a vector of the same length and fills it element by element with the current
        // selection values.
        pVVSelectionsCopies = Ixritra.Engine.Core.SWIG.IVV.ipCreate((short)6, pVVSelections.lLength());
        for (int i = 0; i < pVVSelections.lLength(); i++)
        {
          int valueAtI = 0;
          pVVSelections.sGetE(i, ref valueAtI);
          pVVSelectionsCopies.sSetE(i, valueAtI);
        }

        Ixritra.Managed.ClassifiedVoxelMetaTool classifiedVoxelMetaTool = new Ixritra.Managed.ClassifiedVoxelMetaTool(APGUI.hAP(), pVOXD);
        classifiedVoxelMetaTool.SelectedChanged += Litho_SelectedChanged;

        // With any result other than Cancel, the selections the tool applied are kept.
        DialogResult dlgRet = classifiedVoxelMetaTool.ShowDialog();
        if (dlgRet == DialogResult.Cancel)
        {
          // Check if current selections are different than the starting ones.
          bool changesOccurred = false;
          int originalValueAtI = 0;
          int newValueAtI = 0;
          // Compares each live element with the saved copy and writes the saved value back
          // wherever they differ.
          for (int i = 0; i < pVVSelections.lLength(); ++i)
          {
            pVVSelections.sGetE(i, ref originalValueAtI);

            pVVSelectionsCopies.sGetE(i, ref newValueAtI);

            if (newValueAtI != originalValueAtI)
            {
              pVVSelections.sSetE(i, newValueAtI);
              changesOccurred = true;
            }
          }

          // The thematic selection is updated and the map redrawn only if at least one element was
          // restored.
          if (changesOccurred)
          {
            pVOXD.sUpdateThematicSelection();
            View.Redraw();
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure while reading, copying or showing the tool is reported in a message box with
        // the control's name.
        MessageBox.Show(string.Format(this._("Error launching Voxel metadata tool {0} ({1})"), this.Name, ex.Message));
      }
      finally
      {
        // Release the VV objects
        if (pVVSelectionsCopies != null)
        {
          pVVSelectionsCopies.Destroy();
          pVVSelectionsCopies.Dispose();
          pVVSelectionsCopies = null;
        }
        if (pVVSelections != null)
        {
          pVVSelections.Destroy();
          pVVSelections.Dispose();
          pVVSelections = null;
        }
      }
    }

    private void c_btnProperties_Click(object sender, EventArgs e)
    {
      ShowVoxelProperties();
    }

    public void ShowVoxelProperties()
    {
      // A voxel layer is preferred; otherwise m_veci is used only when its Source names an
      // existing file.
      if (m_vi != null)
      {
        View.VoxelProperties(m_vi.Name);
      }
      else if (m_veci != null && !string.IsNullOrEmpty(m_veci.Source) && System.IO.File.Exists(m_veci.Source))
      {
        View.VoxelPropertiesFromFile(m_veci.Source);
      }
    }

    public void ShowVoxelMeta()
    {
      if (m_vi != null)
      {
        View.VoxelMetadata(m_vi.Name);
      }
      else if (m_veci != null)
      {
        View.VoxelMetadataFromFile(m_veci.Source);
      }
    }

    private void c_btnPlotColourBar_Click(object sender, EventArgs e)
    {
      PlotVoxelColourBar();
    }

    private void PlotVoxelColourBar()
    {
      if (m_vi != null)
      {
        View.PlotVoxelColourBar(m_vi.Name);
      }
    }

    private void c_surfaceTransp_TransparencyChanged(object sender, EventArgs e)
    {
      if (m_bInternal) return;

      // The target is the selected child surface, else every child of a geosurface, else the plain
      // surface itself.
      if (m_childsi != null)
      {
        SetItemTransparency(m_childsi, c_surfaceTransp.Transparency);
      }
      else
      {
        if (m_si.IsGeosurface)
        {
          // Change transparency of all child surfaces
          SetItemsTransparency(m_si.ChildSurfaces, c_surfaceTransp.Transparency);
        }
        else
        {
          SetItemTransparency(m_si, c_surfaceTransp.Transparency);
        }
      }
    }

    private void geosurfacePropertiesButton_Click(object sender, EventArgs e)
    {
      if (m_childsi != null)
      {
        // A selected child is identified by its PrimaryGuid; a whole geosurface passes Guid.Empty.
        // A plain surface with no child does nothing here.
        View.SurfaceProperties(m_si.FileName, m_childsi.PrimaryGuid);
      }
      else if (m_si != null && m_si.IsGeosurface)
      {
        View.SurfaceProperties(m_si.FileName, System.Guid.Empty);
      }
    }

    private void SyncSurfaceProperties()
    {
      m_bInternal = true;
      if (m_childsi != null)
      {
        // Clip controls come from the child, from values shared by all children, or from the
        // surface, mirroring the transparency targets.
        c_clipSpatial.SetClippingControlValuesFromClipInfo(m_childsi);
      }
      else if (m_si.IsGeosurface)
      {
        // Grid controls display common values
        c_clipSpatial.SetCommonClipRangeControls(m_si.ChildSurfaces);
      }
      else
      {
        c_clipSpatial.SetClippingControlValuesFromClipInfo(m_si);
      }

      // Control colour bar visibility and position
      if (m_si.MultiColored || (m_si.IsGeosurface && m_childsi == null))
      {
        // Multicoloured surfaces and whole geosurfaces have no single colour, so the picker is
        // hidden and the separator sits 27 px below the edges button. Otherwise it sits 26 px
        // below the picker.
        this.geosurfacePropertiesSeparator.Location = new Point(this.geosurfacePropertiesSeparator.Location.X, c_rbtnSurfaceEdges.Location.Y + 27);
        c_surfaceCol.Visible = false;
        c_lblSurfaceCol.Visible = false;
      }
      else
      {
        this.geosurfacePropertiesSeparator.Location = new Point(this.geosurfacePropertiesSeparator.Location.X, c_surfaceCol.Location.Y + 26);
        c_lblSurfaceCol.Visible = true;
        c_surfaceCol.Visible = true;

        if (m_childsi != null)
        {
          c_surfaceCol.SetColor(m_childsi.Color);
        }
        else
        {
          c_surfaceCol.SetColor(m_si.Color);
        }
      }

      if (m_childsi != null)
      {
        // Displaying group node and one child node

        // transparency
        c_surfaceTransp.Transparency = m_childsi.Transparency;

        // render style
        c_rbtnSurfaceSmooth.Checked = m_childsi.RenderMode == 0;
        c_rbtnSurfaceFill.Checked = m_childsi.RenderMode == 1;
        c_rbtnSurfaceEdges.Checked = m_childsi.RenderMode == 2;
      }
      else if (m_si.IsGeosurface)
      {
        // Displaying a group node with all it's children

        short commonRenderMode = -1;
        // Finds a render mode shared by every child. It stays -1 if any child differs or there are
        // no children, which leaves all three radio buttons unchecked.
        bool first = true;
        foreach (var item in m_si.ChildSurfaces)
        {
          if (first)
          {
            commonRenderMode = item.RenderMode;
            first = false;
          }
          else if (commonRenderMode != item.RenderMode)
          {
            commonRenderMode = -1;
            break;
          }
        }

        int commonTransparency;
        // If no common transparency is found, the control keeps its previous value.
        if (TryGetItemsAverageTransparency(m_si.ChildSurfaces, out commonTransparency))
        {
          c_surfaceTransp.Transparency = commonTransparency;
        }

        // render style
        c_rbtnSurfaceSmooth.Checked = commonRenderMode == 0;
        c_rbtnSurfaceFill.Checked = commonRenderMode == 1;
        c_rbtnSurfaceEdges.Checked = commonRenderMode == 2;
      }
      else
      {
        // This is a regular surface

        // transparency
        c_surfaceTransp.Transparency = m_si.Transparency;

        // render style
        c_rbtnSurfaceSmooth.Checked = m_si.RenderMode == 0;
        c_rbtnSurfaceFill.Checked = m_si.RenderMode == 1;
        c_rbtnSurfaceEdges.Checked = m_si.RenderMode == 2;
      }

      // make sure we place the properties button just below the bottom of the color bar
      this.geosurfacePropertiesButton.Location = new Point(this.geosurfacePropertiesButton.Location.X, this.geosurfacePropertiesSeparator.Location.Y + 16);

      // Set visibility of properties button
      if (m_childsi != null || m_si.IsGeosurface)
      {
        // The separator and properties button appear only for a child surface or a geosurface.
        this.geosurfacePropertiesSeparator.Visible = true;
        this.geosurfacePropertiesButton.Visible = true;
      }
      else
      {
        this.geosurfacePropertiesSeparator.Visible = false;
        this.geosurfacePropertiesButton.Visible = false;
      }

      ShowSurfaceControls();

      m_bInternal = false;
    }

    public string GetSurfaceUnitsText(GeDataObject.ChildSurface s, bool forArea)
    {
      // Empty units give an empty string; units "m" give "m²" for area and "m³" for volume.
      if (!string.IsNullOrEmpty(s.SurfaceUnits))
      {
        if (forArea)
        {
          return string.Format(_n("{0}²"), s.SurfaceUnits);
        }

        return string.Format(_n("{0}³"), s.SurfaceUnits);
      }

      return string.Empty;
    }


    public string GetSurfaceVolumeConfidenceInterval(GeDataObject.ChildSurface s, bool forArea)
    {
      if (!forArea)
      {
        // Only volumes get an interval, formatted with the invariant culture to at most three
        // decimals: 1.23456 gives "(± 1.235)".
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, _n("(± {0:0.###})"),
          s.VolumeConfidenceInterval);
      }

      return string.Empty;
    }

    private void c_rbtnSurfaceSmooth_CheckedChanged(object sender, EventArgs e)
    {
      if (!m_bInternal)
      {
        // Acts only for the button that becomes checked, so the button being unchecked sends no
        // mode.
        if (c_rbtnSurfaceSmooth.Checked)
        {
          SetSurfaceRenderMode(0);
        }
      }
    }

    /// <summary>
    /// Modes follow the radio buttons: 0 smooth, 1 fill, 2 edges.
    /// </summary>
    void SetSurfaceRenderMode(short sMode)
    {
      if (m_childsi != null)
      {
        // Display group node/child node
        this.View.SetChildSurfaceRenderMode(m_si.Name, m_childsi.PrimaryGuid, sMode, true);
        // For a child, only that child's mode is set in the view and cached.
        m_childsi.RenderMode = sMode;
        return;
      }

      // Normal surface or geosurface group (m_childsi == null)

      this.View.SetRenderMode(m_si.Name, sMode);
      // ChildSurface objects tagged on the selected tree node's children also get the new mode
      // cached, so later syncs of those nodes show it.
      m_si.RenderMode = sMode;

      // Tree view may have other child nodes (complex layer)
      foreach (System.Windows.Forms.TreeNode tn in this.c_treeLayers.SingleSelectedNode.Nodes)
      {
        if (tn.Tag is GeDataObject.ChildSurface)
          (tn.Tag as GeDataObject.ChildSurface).RenderMode = sMode;
      }
    }

    private void c_rbtnSurfaceFill_CheckedChanged(object sender, EventArgs e)
    {
      if (!m_bInternal)
      {
        if (c_rbtnSurfaceFill.Checked)
        {
          SetSurfaceRenderMode(1);
        }
      }
    }

    private void c_rbtnSurfaceMesh_CheckedChanged(object sender, EventArgs e)
    {
      if (!m_bInternal)
      {
        if (c_rbtnSurfaceEdges.Checked)
        {
          SetSurfaceRenderMode(2);
        }
      }
    }

    private void c_surfaceCol_ColorChanged(object sender, EventArgs e)
    {
      if (!m_bInternal)
      {
        if (m_childsi != null)
        {
          // Sends the colour to the view only when it differs from the cached one, then caches it.
          if (m_childsi.Color != c_surfaceCol.iGetColor())
          {
            this.View.SetChildSurfaceColour(m_si.Name, m_childsi.PrimaryGuid, c_surfaceCol.iGetColor(), true);
            m_childsi.Color = c_surfaceCol.iGetColor();
          }
        }
        else
        {
          if (m_si.Color != c_surfaceCol.iGetColor())
          {
            this.View.SetColour(m_si.Name, c_surfaceCol.iGetColor());
            m_si.Color = c_surfaceCol.iGetColor();
          }
        }

        // Repaints the layer tree after a colour change.
        this.c_treeLayers.Invalidate();
      }
    }
    #endregion

    private void isosurfaceToolStripButton_Click(object sender, EventArgs e)
    {
      // Without a GP object no isosurface command can be prepared.
      if (GP == null)
        return;

      GP.sSetParameter_GP("VOXISOSURFACE", "VOXEL", m_vi.FileName);

      // Check whether a surface file name already exists - if not fabricate one using the source voxel name
      GeoEngine.UTF8.Interop.UTF8RefString surfaceFile = new GeoEngine.UTF8.Interop.UTF8RefString("", 1024);
      // Reads back any existing SURFACEFILE parameter into a 1024-character buffer.
      GP.sGetParameter_GP("VOXISOSURFACE", "SURFACEFILE", ref surfaceFile, 1024);
      if (string.IsNullOrEmpty(surfaceFile.ToString()))
      {
        // An empty surface file, set one based on the source voxel name
        string outputSurfaceFile = System.IO.Path.ChangeExtension(m_vi.FileName, _n("ixritra_surface"));
        // The default output path is the voxel path with its extension changed.
        GP.sSetParameter_GP("VOXISOSURFACE", "SURFACEFILE", outputSurfaceFile);
      }

      // The defaults describe an open surface at a single value.
      string closedFlag = "0";
      string closedOption = "0";
      double minValue = c_clipData.Value.LowerBound;
      // -1e32 marks "no maximum" and is skipped by the rounding below.
      double maxValue = -1e32;

      // With limits 0–100: a clip of 20–100 gives VALUE 20, open; a clip of 20–80 gives 20 to 80
      // with closed option 2; a clip of 0–80 gives VALUE 80 with closed option 1.
      if (m_vi.ClipData.LowerBound != c_clipData.Limits.LowerBound)
      {
        minValue = c_clipData.Value.LowerBound;

        if (m_vi.ClipData.UpperBound != c_clipData.Limits.UpperBound)
        {
          maxValue = c_clipData.Value.UpperBound;
          closedFlag = "1";
          closedOption = "2";
        }
      }
      else
      {
        minValue = c_clipData.Value.UpperBound;
        closedFlag = "1";
        closedOption = "1";
      }

      // Values are rounded to the clip control's decimal count; a negative count skips rounding.
      if (c_clipData.Decimals >= 0)
      {
        // Avoid console messages about 2.500000004 not being equal to 2.5
        minValue = Math.Round(minValue, c_clipData.Decimals);
        if (maxValue != -1e32)
          maxValue = Math.Round(maxValue, c_clipData.Decimals);
      }

      GP.sSetParameter_GP("VOXISOSURFACE", "VALUE", minValue.ToString());
      GP.sSetParameter_GP("VOXISOSURFACE", "MAX_VALUE", maxValue.ToString());
      GP.sSetParameter_GP("VOXISOSURFACE", "CLOSED_FLAG", closedFlag);
      GP.sSetParameter_GP("VOXISOSURFACE", "CLOSED_OPTION", closedOption);

      Ixritra.Engine.Core.SWIG.IITR colourTransform = null;
      try
      {
        colourTransform = View.GetGroupColourTransform(m_vi.Name);

        Ixritra.Engine.Core.SWIG.COL_ANY col;
        // The colour comes from the layer's colour transform. Option 2 uses the clip midpoint (20
        // and 80 give 50), option 1 uses the upper bound, and an open surface uses the lower
        // bound.
        if (closedFlag == "1" && closedOption != "0")
        {
          // Choose a color that will qualify for isosurface generation
          if (closedOption == "2")
          {
            col = colourTransform.GetColorForValue((m_vi.ClipData.LowerBound + m_vi.ClipData.UpperBound) / 2);
          }
          else
          {
            col = colourTransform.GetColorForValue(m_vi.ClipData.UpperBound);
          }
        }
        else
        {
          col = colourTransform.GetColorForValue(m_vi.ClipData.LowerBound);
        }

        // The colour is passed as an "R…G…B…" string built from the three channels.
        string rgbString = string.Format(_n("R{0}G{1}B{2}"), col.bRHC, col.bGSM, col.bBVY);
        GP.sSetParameter_GP("VOXISOSURFACE", "COLOR", rgbString);

        int pbRet = 0;
        // The command runs in the GUI environment; the finally block sets it back to silent and
        // destroys the transform even if execution throws.
        GP.SetCommandEnvironment(Ixritra.Engine.Core.SWIG.IOBJ_GP.COMMAND_ENVIRONMENT.CON_GUI);
        GP.sExecuteCommand_GP(_n("[DOTNET] geogxnet.dll(Ixritra.GX.VoxUtils.VoxelSurface;Run)"), null, System.IntPtr.Zero, ref pbRet);
      }
      finally
      {
        GP.SetCommandEnvironment(Ixritra.Engine.Core.SWIG.IOBJ_GP.COMMAND_ENVIRONMENT.CON_SILENT);

        if (colourTransform != null)
          colourTransform.Destroy();
      }
    }


    void DisplayInterpretationPropertyPage(GeDataObject.InterpretationGroupInfo group)
    {
      ShowInterpretationControls();
    }

    void DisplayInterpretationItemPropertyPage(GeDataObject.InterpretationItem item)
    {
      ShowInterpretationItemControls();
    }

    private void SyncInterpretationInfoProperties()
    {
      // Guards the interpretation controls while they are filled from the selected group.
      m_bInternal = true;

      // Grid controls display common values
      c_clipSpatial.SetCommonClipRangeControls(EnumerateClipInfosForInterpretationGroup(m_selectedInterpretationGroup));

      // The transparency control reflects the group's items.
      SyncTransparencyControlForInterpretationItems(EnumerateTransparencyInfosForInterpretationGroup(m_selectedInterpretationGroup));

      DisplayInterpretationPropertyPage(m_selectedInterpretationGroup);
      UpdateWireframingButton();

      c_clipSpatial.RefreshAngledClipping();
      m_bInternal = false;
    }

    private void SyncTransparencyControlForInterpretationItems(IEnumerable<IItemTransparencyInfo> items)
    {
      int commonTransparency;
      // The transparency control is enabled only when a common value exists; otherwise it is
      // disabled and keeps its old value.
      if (TryGetItemsAverageTransparency(items, out commonTransparency))
      {
        c_interpTransp.Enabled = true;
        c_interpTransp.Transparency = commonTransparency;
      }
      else
      {
        // Can't use common transparency
        c_interpTransp.Enabled = false;
      }
    }

    private void SyncInterpretationItemProperties()
    {
      // Same sequence as the group sync, but driven by the selected item's clip and transparency
      // infos.
      m_bInternal = true;

      // Grid controls display common values
      c_clipSpatial.SetCommonClipRangeControls(EnumerateClipInfosForInterpretationItem(m_selectedInterpretationItem));

      SyncTransparencyControlForInterpretationItems(EnumerateTransparencyInfosForInterpretationItem(m_selectedInterpretationItem));

      UpdateWireframingButton();

      DisplayInterpretationItemPropertyPage(m_selectedInterpretationItem);
      c_clipSpatial.RefreshAngledClipping();
      m_bInternal = false;
    }
  }
}
