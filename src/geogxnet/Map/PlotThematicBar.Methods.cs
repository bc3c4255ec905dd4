/*
 * Draws a legend of filled boxes, one per class of a thematic pattern, plus an optional title and
 * subtitle, into a map view, using settings from a dialog whose controls are bound to stored
 * parameters. Run stores the view, pattern and selection handles in fields. It then either shows
 * the dialog or, when not interactive, just loads the stored values into the controls. When the
 * result stays OK, Execute validates, opens a view group and calls PlotBar to draw. The OK button
 * validates and saves the control values before the dialog closes.
 */
using System;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Map;

namespace Ixritra.GX.Map
{
  public partial class PlotThematicBar : BaseForm
  {
    [CGX("")]
    public void Run(string groupName, CMVIEW _hBaseMVIEW, CTPAT _hTPAT, CVV _hSelectionVV)
    {
      // Starts as OK so that the non-interactive path, which never shows the dialog, still goes on
      // to Execute.
      DialogResult result = DialogResult.OK;
      m_hBaseMVIEW = _hBaseMVIEW;
      m_hTPAT = _hTPAT;
      m_hSelectionVV = _hSelectionVV;
      m_strGroup = groupName;

      try
      {
        this.InitializeForm();
        // Invoke the dialog box if executing in an interactive mode, otherwise, just populate
        // the controls with the ini values contained therein.
        if (CSYS.iInteractive() != 0)
        {
          result = ShowDialog();
        }
        else
        {
          ini.RefreshControls();
        }
      }
      catch (System.ApplicationException ex)
      {
        // An ApplicationException with an empty message is treated as a cancel, so nothing is
        // drawn; one with a message aborts.
        if (ex.Message.Length > 0)
        {
          CSYS.Abort(ex.Message);
        }
        else
        {
          result = DialogResult.Cancel;
        }
      }
      catch (Exception ex)
      {
        CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
      }

      // Only execute if OK was clicked.
      if (result == DialogResult.OK)
      {
        try
        {
          this.Execute();
        }
        catch (Exception ex)
        {
          // Failures with an empty message are dropped without aborting.
          if (ex.Message.Length > 0)
          {
            CSYS.Abort(ex.Message);
          }
        }
      }
    }


    //--------------------------------------------------- Methods ------------------------------------------------------
    /// <summary>
    /// The body of the executing method.
    /// </summary>
    private void Execute()
    {
      string strError = string.Empty;
      // Validation runs again here because the non-interactive path never passes through the OK
      // handler; false sends errors to strError rather than to the GUI.
      if (!bValidateDialog(ref strError, false))
      {
        CSYS.Abort(strError);
      }

      string gName = string.Empty;
      // Drawing that follows StartGroup goes into a group whose name is built from the "VOXLEGEND"
      // prefix and m_strGroup.
      CSTR.IGenGroupName("VOXLEGEND", m_strGroup, "", ref gName);
      m_hBaseMVIEW.StartGroup(gName, 1);
      PlotBar();
    }

    private void PlotBar()
    {
      double titleSize = editRealControTitleSize.dGetValue();
      string strFontName = string.Empty;
      // When the lookup returns 1, the font falls back to Arial.
      if (CSYS.IiGlobal("MONTAJ.DEFAULT_MAP_FONT", ref strFontName) == 1)
        strFontName = "Arial";
      m_hBaseMVIEW.TextFont(strFontName, 0, 0, 0);
      m_hBaseMVIEW.TextColor(33554432);
      m_hBaseMVIEW.TextSize(titleSize);
      if (dualChoiceRadioControlLabelLocation.CurrentValue() == 0)
        m_hBaseMVIEW.TextRef(5);
      else
        m_hBaseMVIEW.TextRef(3);
      m_hBaseMVIEW.LineColor(33554432);
      m_hBaseMVIEW.LineStyle(0, 0.0);
      // Line thickness is a tenth of the title size, e.g. 2.5 gives 0.25.
      m_hBaseMVIEW.LineThick(titleSize / 10.0);
      double height = editRealControlBoxHeight.dGetValue();
      int numClassBounds = m_hTPAT.iSize();
      double x = editRealControlX.dGetValue();
      double y = editRealControlY.dGetValue();

      double x1, y1, boxWidth = editRealControlBoxWidth.dGetValue();

      // Class labels are three quarters of the box height, e.g. height 2 gives 1.5.
      m_hBaseMVIEW.TextSize(height * 0.75);
      string pen = string.Empty, label = string.Empty, fillString = string.Empty;
      int fillColour = 33554432;
      x1 = x;
      y1 = y;
      for (int i = 0; i < numClassBounds; i++)
      {
        // With the checkbox cleared every class is drawn; otherwise index i must also exist in the
        // selection VV.
        if (!checkBoxControlSelected.Checked || (m_hSelectionVV.iGetInt(i) != 0))
        {
          m_hTPAT.IGetSolidPattern(i, ref pen, ref label, ref fillString, ref fillColour);
          m_hBaseMVIEW.FillColor(fillColour);
          m_hBaseMVIEW.LineColor(33554432);
          m_hBaseMVIEW.Rectangle(x1, y1, x1 + boxWidth, y1 + height);
          if (dualChoiceRadioControlLabelLocation.CurrentValue() == 0)
            m_hBaseMVIEW.Text(label, x1 - titleSize, y1 + height / 2.0);
          else
            m_hBaseMVIEW.Text(label, x1 + boxWidth + titleSize, y1 + height / 2.0);
          // Boxes stack upward with a gap of 1.5. For y=0 and height=2 they start at 0, 3.5 and 7.
          // Skipped classes do not move y1, so they leave no gaps.
          y1 = y1 + height + 1.5;
        }
      }
      // Titles are centred horizontally on the column of boxes.
      x1 = x1 + boxWidth / 2.0;
      // Choice 0 puts the titles above the stack, starting from y1, which is already one step past
      // the last box.
      if (dualChoiceRadioControlTitleLocation.CurrentValue() == 0)
      {
        m_hBaseMVIEW.TextRef(1);
        string strSubTitle = editStringControlSubTitle.strGetValue();
        if (!string.IsNullOrEmpty(strSubTitle))
        {
          // With titleSize 2.5 the subtitle sits 1.875 above y1 and the title 5.0 above it.
          y1 = y1 + 0.75 * titleSize;
          m_hBaseMVIEW.TextFont(strFontName, 0, 0, 0);
          m_hBaseMVIEW.TextSize(0.75 * titleSize);
          m_hBaseMVIEW.Text(strSubTitle, x1, y1);
          y1 = y1 + 0.75 * titleSize;
        }
        string strTitle = editStringControlTitle.strGetValue();
        if (!string.IsNullOrEmpty(strTitle))
        {
          y1 = y1 + 0.5 * titleSize;
          m_hBaseMVIEW.TextFont(strFontName, 0, 4, 0);
          m_hBaseMVIEW.TextSize(titleSize);
          m_hBaseMVIEW.Text(strTitle, x1, y1);
        }
      }
      else
      {
        m_hBaseMVIEW.TextRef(7);
        // The other choice puts the title below the start y, with the subtitle another 1.5 title
        // sizes lower.
        y1 = y - 0.75 * titleSize;
        string strTitle = editStringControlTitle.strGetValue();
        if (!string.IsNullOrEmpty(strTitle))
        {
          m_hBaseMVIEW.TextFont(strFontName, 0, 4, 0);
          m_hBaseMVIEW.TextSize(titleSize);
          m_hBaseMVIEW.Text(strTitle, x1, y1);
          y1 = y1 - titleSize;
        }
        string strSubTitle = editStringControlSubTitle.strGetValue();
        if (!string.IsNullOrEmpty(strSubTitle))
        {
          y1 = y1 - 0.5 * titleSize;
          m_hBaseMVIEW.TextFont(strFontName, 0, 0, 0);
          m_hBaseMVIEW.TextSize(0.75 * titleSize);
          m_hBaseMVIEW.Text(strSubTitle, x1, y1);
        }
      }
    }

    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (!bValidateDialog())
        {
          // None keeps the dialog open so the user can correct the invalid input; only valid
          // values are written to disk.
          this.DialogResult = DialogResult.None;
          return;
        }
        ini.SyncDiskToMatchCurrentControls();
      }
      catch (Exception ex)
      {
        if (ex.Message.Length > 0)
        {
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // ErrorProvider uses HResult to handle valid conditions so it must be cleared because the ixritra
        // application stops if it returns values outside the accepted range.
        CSYS.iClearErrAP();
        // Keeps the dialog open after a failed save.
        this.DialogResult = DialogResult.None;
      }
    }
  }
}
