/*
 * Collects line colour, label and gap settings and saves them through the INI component under
 * group PATH3D. It then plots the selected lines of the current database as 3D polylines into the
 * current 3D view. InitializeForm must run first: it locks the edited database and map, resolves
 * the X, Y and Z channels and fills the selected-line list that Execute and the label code read.
 * Run enforces that order and shows the dialog only in interactive mode. Execute reads each line's
 * XYZ, strips dummies, scales Z, optionally splits the line at gaps, and passes each piece to
 * PlotLine, which draws it and labels both ends. Dispose releases the locks and handles taken in
 * InitializeForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Map
{
    [TranslationAttribute("core", "GX/Map")]
    public class Path3D : BaseForm
    {
        /// <summary>
        /// Text reference of a label, relative to the labelled point
        /// </summary>
        enum LabelReference
        {
            /// <summary>
            /// The integer values become the combo box item values, are saved as LABEL_POSITION
            /// (default "7", BelowCenter), and are passed straight to hMVIEW.TextRef, so
            /// renumbering them changes saved settings and plotted text alignment.
            /// </summary>
            AboveRight = 0,
            AboveCenter = 1,
            AboveLeft = 2,
            MiddleRight = 3,
            MiddleCenter = 4,
            MiddleLeft = 5,
            BelowRight = 6,
            BelowCenter = 7,
            BelowLeft = 8
        }

        /// <summary>
        /// Editor and locked handles for the database and map; they stay null until InitializeForm
        /// sets them, and Dispose tests them before releasing.
        /// </summary>
        CEDB hEDB;
        CDB hDB;
        CEMAP hEMAP;
        CMAP hMAP;
        CMVIEW hMVIEW;
        CLST hLST;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl lineColourLabel;
        private CheckBoxControl plotLabels;
        private LabelControl labelSizeLabel;
        private EditRealControl labelSize;
        private LabelControl labelColourlabel;
        private ColorEditControl labelColor;
        private EditRealControl labelOffset;
        private LabelControl labelOffsetLabel;
        /// <summary>
        /// Also stores the VIEW name under its GroupName, beside the control parameters, so a
        /// scripted run can find the view chosen interactively.
        /// </summary>
        private INI ini;
        private LabelControl labelPositionLabel;
        private ComboBoxControl labelPosition;
        private EditRealControl gap;
        private LabelControl gapLabel;
        private ColorEditControl lineColour;

        /// <summary>
        /// Channel symbols stay -1 until InitializeForm looks them up; InitializeForm aborts if any
        /// of the three is still -1.
        /// </summary>
        int xChan = -1;
        int yChan = -1;
        int zChan = -1;

        /// <summary>
        /// Only builds the controls; no database or map handle exists until InitializeForm runs.
        /// </summary>
        public Path3D()
        {
            InitializeComponent();
        }

        public Path3D(IntPtr pGeo): base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The channel symbol locks and the database lock are released only if hDB was
            // obtained, so a form that aborted before locking disposes without unlocking.
            if (hDB != null)
            {
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }
            if (hLST != null)
                hLST.Dispose();
            if (hMVIEW != null)
                hMVIEW.Dispose();
            // The test is on hMAP, not hEMAP, because hEMAP is assigned before the map is locked
            // and may exist without a lock to release.
            if (hMAP != null)
                hEMAP.UnLock();

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Translation and base initialization come first; the combo box items must exist before
        /// ini.RefreshControl, and the enable state must be set after it.
        /// </summary>
        protected override void InitializeForm ()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // 3D Viewer
            hEMAP = CEMAP.Current();
            // In interactive mode this refuses to run unless the current map is a 3D view; in
            // script mode the check is skipped.
            if (CSYS.iInteractive() == 1 && hEMAP.iIs3DView() == 0)
                CSYS.Abort(_("This GX can only be run from within the 3D viewer."));
                
            // Name of current view
            string strView = String.Empty;
            // An interactive run records the current 3D view name in the INI group; a scripted run
            // reads that saved name back instead.
            if (CSYS.iInteractive() == 1)
            {
                hEMAP.IGet3DViewName(ref strView);
                CSYS.SetString(ini.GroupName, "VIEW", strView);
            }
            else
            {
                CSYS.GtString(ini.GroupName, "VIEW", ref strView);
            }
          
            // The database must be locked before the channel lookups and the line selection below,
            // and the map before the view is opened on the stored view name.
            hEDB = CEDB.Current();
            hDB = hEDB.Lock(); 
            hEMAP.MakeCurrent();
            hMAP = hEMAP.Lock();

            hMVIEW = CMVIEW.Create(hMAP, strView, (int)CMVIEW.eMode.ACTIVATE);

            // XYZ channels
            this.xChan = hDB.GetXYZChanSymb(CDB.iXYZ_X);
            this.yChan = hDB.GetXYZChanSymb(CDB.iXYZ_Y);
            this.zChan = hDB.GetXYZChanSymb(CDB.iXYZ_Z);
            
            if (this.xChan == -1 || this.yChan == -1 || this.zChan == -1)
                CSYS.Abort(_("Current X, Y and Z channels are required for this GX"));

            // Each channel symbol is locked here so that Dispose's UnLockAllSymb has locks to
            // release.
            hDB.LockSymb(this.xChan, 0, -1);
            hDB.LockSymb(this.yChan, 0, -1);
            hDB.LockSymb(this.zChan, 0, -1);           

            // The list receives the selected lines: Execute and GetDefaultTextSize read column 1
            // as the line symbol, and PlotLabel reads column 0 as the label text.
            hLST = CLST.Create(64);
            hDB.SelectedLineLST(hLST);
            if (hLST.iSize() == 0)
                CSYS.Abort(_("There are no lines selected in the current database."));

            // comboboxes
            labelPosition.AddItem(_("Below, Left"), ((int)LabelReference.BelowLeft).ToString());
            labelPosition.AddItem(_("Below, Center"), ((int)LabelReference.BelowCenter).ToString());
            labelPosition.AddItem(_("Below, Right"), ((int)LabelReference.BelowRight).ToString());
            labelPosition.AddItem(_("Middle, Left"), ((int)LabelReference.MiddleLeft).ToString());
            labelPosition.AddItem(_("Middle, Center"), ((int)LabelReference.MiddleCenter).ToString());
            labelPosition.AddItem(_("Middle, Right"), ((int)LabelReference.MiddleRight).ToString());
            labelPosition.AddItem(_("Above, Left"), ((int)LabelReference.AboveLeft).ToString());
            labelPosition.AddItem(_("Above, Center"), ((int)LabelReference.AboveCenter).ToString());
            labelPosition.AddItem(_("Above, Right"), ((int)LabelReference.AboveRight).ToString());
            // Runs after the items are added so the saved LABEL_POSITION value can select a
            // matching item.
            ini.RefreshControl(this.labelPosition);

            // Sets the enabled state of the label controls from the plotLabels value just
            // restored.
            EnableDisableControls();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base validation returns.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;
            
            // Do the base validation first
            if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
                bOk = false;

            return bOk;
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so a scripted run, which only refreshes controls from the INI, still
            // reaches Execute.
            DialogResult res = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    res = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel, so
                // Execute is skipped.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    res = DialogResult.Cancel;
            }
            catch (Exception ex) 
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message)); 
            } 
            if (res == DialogResult.OK)
            {
                try 
                {
                    Execute();
                }
                catch (Exception ex) 
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Plot the selected lines as 3D paths
        /// </summary>
        void Execute()
        {
            string error = String.Empty;
            
            // Validation runs again here because a scripted run never passes through the OK button
            // handler.
            if ( !bValidateDialog(ref error, false) )
                CSYS.Abort(error);

            double textSize = 0;
            double xOffset = 0;
            double yOffset = 0;
            // A gap equal to CConstants.rDUMMY turns off gap splitting, and each line is then
            // drawn as one polyline.
            double gap = this.gap.dGetValue();
            int reference = (int)LabelReference.BelowCenter;
            long plotCount = 0;

            // These buffers are created once and reused for every line and chop; the using blocks
            // dispose them even if plotting throws.
            using (CVV xVV = CVV.Create(1, 0))
            using (CVV yVV = CVV.Create(1, 0))
            using (CVV zVV = CVV.Create(1, 0))
            using (CVV xChop = CVV.Create(1, 0))
            using (CVV yChop = CVV.Create(1, 0))
            using (CVV zChop = CVV.Create(1, 0))
            using (CVV vvSplits = CVV.Create(0, 0))
            using (CIPJ ipj = CIPJ.Create())
            using (CIPJ viewIpj = CIPJ.Create())
            {
                // Setup labels
                if (plotLabels.Checked)
                {
                    textSize = this.labelSize.dGetValue();
                    // A dummy label size is replaced by the size derived from the data extents;
                    // the run aborts if no selected line has any valid data.
                    if (textSize == CConstants.rDUMMY) 
                        textSize = GetDefaultTextSize();

                    if (textSize == CConstants.rDUMMY)
                        CSYS.Abort(_("Unable to calculate default label size. No valid data was selected.")); 

                    double offset = this.labelOffset.dGetValue();
                    // A dummy offset defaults to half the text size, e.g. text size 10 gives
                    // offset 5.
                    if (offset == CConstants.rDUMMY)
                        offset = 0.5 * textSize;

                    // An unparsable position falls back to BelowCenter, giving offsets (0,
                    // -offset).
                    if (!int.TryParse(this.labelPosition.strGetValue(), out reference))
                        reference = (int)LabelReference.BelowCenter;

                    // Example: offset 5 and AboveRight give xOffset = yOffset = 5·√2 ≈ 7.07.
                    GetOffsets(offset, reference, out xOffset, out yOffset);
                }

                // Start the group
                string database = String.Empty;
                // The group name is built from the database file name without folder or extension,
                // e.g. survey.gdb gives LinePath_survey.
                hDB.IGetName (0, ref database);
                database = System.IO.Path.GetFileNameWithoutExtension(database);

                string groupName = String.Format(_("LinePath_{0}"), database);
                hMVIEW.StartGroup (groupName, (int)CMVIEW.eGroupIs.TEMPORARY_GROUP);
                hMVIEW.LineColor(lineColour.iGetColor());

                // Check the projection.
                hDB.GetIPJ(xChan, ipj);
                hMVIEW.GetIPJ(viewIpj);
                // A view with no projection takes the data projection; otherwise the data
                // projection becomes the working projection for the coordinates plotted into it.
                if (hMVIEW.iIsProjectionEmpty() == 1)
                {
                    // If the view has no projection, set to the data projection.
                    hMVIEW.SetIPJ(ipj);
                }
                else
                {
                    // Otherwise, set the viewer working ipj for z conversion to view units (below).
                    hMVIEW.SetWorkingIPJ(ipj);
                }

                // Set label parameters
                if (plotLabels.Checked)
                {
                    // Text size, colour and reference are set once for the group, before any line
                    // is plotted, and apply to all labels.
                    hMVIEW.TextSize(textSize);
                    hMVIEW.TextColor (labelColor.iGetColor());
                    hMVIEW.TextRef(reference);
                }

                // Setup Z scaling to var units
                string zChanUnits = String.Empty;
                double viewZScale = 1;
                ipj.IGetUnits(ref viewZScale, ref zChanUnits);
                hDB.IGetChanUnit(zChan, ref zChanUnits);
                double zDbScale = CIPJ.rUnitScale(zChanUnits, 1.0);
                // Example: a channel unit scale of 0.3048 against a projection scale of 1.0 gives
                // zScaler 0.3048.
                double zScaler = zDbScale / viewZScale;

                // Plot each line separately (faster)
                for (int i = 0, length = hLST.iSize(); i < length; i++)
                {
                    // get channels
                    int iLine = hLST.iGetInt(1, i);
                    // iLine comes from column 1 of the list, while the loop index i is passed on
                    // so PlotLabel can fetch the name from column 0.
                    hDB.GetChanVV(iLine, xChan, xVV);
                    hDB.GetChanVV(iLine, yChan, yVV);
                    hDB.GetChanVV(iLine, zChan, zVV);
                    
                    // Apply dummy refid
                    yVV.ReFidVV(xVV);
                    zVV.ReFidVV(yVV);

                    // Strip dummies
                    CVVU.RemoveDummy3(xVV, yVV, zVV);

                    int length2 = xVV.iLength();

                    // Lines with fewer than two valid points are skipped and not counted in
                    // plotCount.
                    if (length2 >= 2)
                    {
                        // scale z to view units
                        if (zScaler != 1.0)
                        {
                            // Z is rescaled only when the unit factor differs from 1, which avoids
                            // a pass over the data.
                            zVV.Trans(0.0, zScaler);
                        }

                        // optimial plot if we check for gaps, otherwise (should be much) slower, but avoids
                        // some polygon closing on things that otherwise look straight to the eye
                        if (gap != CConstants.rDUMMY)
                        {
                            // vvSplits receives the indices where a new piece starts. Example:
                            // length2 = 10 and splits [4, 7] give pieces [0,4), [4,7) and [7,10).
                            CVVU.FindGaps3D(xVV, yVV, zVV, gap, vvSplits);
                            int splitLength = vvSplits.iLength();

                            // If no gaps are found, the whole line is plotted unsplit.
                            if (splitLength > 0)
                            {
                                int iStart = 0;
                                int iEnd = vvSplits.iGetInt(0);
                                int length3 = iEnd - iStart;

                                // 1st chop
                                if (length3 > 1)
                                {
                                    // The chop buffers are resized to the exact piece length
                                    // before copying, so PlotLine's end label uses the piece's
                                    // last point.
                                    xChop.SetLen(length3);
                                    yChop.SetLen(length3);
                                    zChop.SetLen(length3); 
                                    xChop.Copy2(0, xVV, iStart, length3);
                                    yChop.Copy2(0, yVV, iStart, length3);
                                    zChop.Copy2(0, zVV, iStart, length3);
                                    PlotLine(xChop, yChop, zChop, i, xOffset, yOffset);
                                    plotCount++;
                                }

                                // interleaving chops
                                for (int j = 0; j < splitLength; j++)
                                {
                                    iStart = vvSplits.iGetInt(j);
                                    // The last split runs to the end of the line; any other split
                                    // runs to the next split index.
                                    if (j == splitLength - 1)
                                        iEnd = length2;
                                    else
                                        iEnd = vvSplits.iGetInt(j + 1);

                                    length3 = iEnd - iStart;
                                    if (length3 > 1)
                                    {
                                        xChop.SetLen(length3);
                                        yChop.SetLen(length3);
                                        zChop.SetLen(length3); 
                                        xChop.Copy2(0, xVV, iStart, length3);
                                        yChop.Copy2(0, yVV, iStart, length3);
                                        zChop.Copy2(0, zVV, iStart, length3);
                                        PlotLine(xChop, yChop, zChop, i, xOffset, yOffset);
                                        plotCount++;
                                    }
                                }
                            }
                            else
                            {
                                PlotLine (xVV, yVV, zVV, i, xOffset, yOffset);
                                plotCount++;
                            }
                        }
                        // no gaps checking    
                        else
                        {
                            PlotLine(xVV, yVV, zVV, i, xOffset, yOffset);
                            plotCount++;
                        }
                    }

                    // end loop over lines
                }
            }

            // plotCount counts drawn pieces, not lines, so this message appears only when every
            // line was too short or split into single points.
            if (CSYS.iInteractive() == 1 && plotCount == 0) // lines, but no plots
            {
                if (gap != CConstants.rDUMMY)
                {
                    string message = _("No lines were plotted. Ensure that there are lines selected, and that the gap is greater than the normal along-line data separation.");
                    MessageBox.Show(message, _("3D Line Path"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    string message = _("No lines were plotted. Ensure that there are lines selected.");
                    MessageBox.Show(message, _("3D Line Path"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Plot a line with labels
        /// </summary>
        void PlotLine(CVV xVV, CVV yVV, CVV zVV, int lineIndex, double xOffset, double yOffset)
        {
            // Each piece is labelled at both ends, so a line split into three pieces gets six
            // labels carrying the same name.
            hMVIEW.PolyLine3D(xVV, yVV, zVV);

            // With labels off, only the polyline is drawn and PlotLabel is never reached.
            if (!plotLabels.Checked)
                return;

            // Add start and end labels
            PlotLabel(xVV, yVV, zVV, 0, lineIndex, xOffset, yOffset);
            PlotLabel(xVV, yVV, zVV, xVV.iLength() - 1, lineIndex, xOffset, yOffset);
        }

        void PlotLabel(CVV xVV, CVV yVV, CVV zVV, int index, int lineIndex, double xOffset, double yOffset)
        {
            double x = xVV.rGetReal(index);
            double y = yVV.rGetReal(index);
            double z = zVV.rGetReal(index);
            // The viewer plane is defined at the end point, and the text is then placed at the x/y
            // offsets from GetOffsets.
            hMVIEW.DefineViewerPlane3D(x, y, z);

            string lineLabel = String.Empty;
            // lineIndex is the position in hLST, not the line symbol, and column 0 holds the text
            // used as the label.
            hLST.GtItem(0, lineIndex, ref lineLabel);
            hMVIEW.Text(lineLabel, xOffset, yOffset);
        }

        /// <summary>
        /// Calculates a default text size based on the XYZ range
        /// </summary>
        /// <returns>Text size, or CConstants.rDUMMY on failure.</returns>
        double GetDefaultTextSize()
        {
            // Scans every selected line for the overall X, Y and Z extents and returns one
            // hundredth of the largest extent.
            CVV xVV = null, yVV = null, zVV = null;

            try
            {
                xVV = CVV.Create(1, 0);
                yVV = CVV.Create(1, 0);
                zVV = CVV.Create(1, 0);

                // These sentinels are replaced by the first line with data; if minX is still 1e32
                // afterwards, no line had valid points.
                double minX = 1e32, minY = 1e32, minZ = 1e32;
                double maxX = -9e31, maxY = -9e31, maxZ = -9e31;

                for (int i = 0, length = hLST.iSize(); i < length; i++)
                {
                    // get channels
                    int iLine = hLST.iGetInt(1, i);
                    hDB.GetChanVV(iLine, xChan, xVV);
                    hDB.GetChanVV(iLine, yChan, yVV);
                    hDB.GetChanVV(iLine, zChan, zVV);

                    // Apply dummy refid
                    yVV.ReFidVV(xVV);
                    zVV.ReFidVV(yVV);

                    // Strip dummies
                    CVVU.RemoveDummy3(xVV, yVV, zVV);

                    if (xVV.iLength() == 0)
                        continue;

                    // The same min/max pair is reused for X, Y and Z, and each RangeDouble call
                    // overwrites it before it is merged into the totals.
                    double min = 1e32, max = -9e31;

                    xVV.RangeDouble(ref min, ref max);
                    minX = Math.Min(minX, min);
                    maxX = Math.Max(maxX, max);

                    yVV.RangeDouble(ref min, ref max);
                    minY = Math.Min(minY, min);
                    maxY = Math.Max(maxY, max);

                    zVV.RangeDouble(ref min, ref max);
                    minZ = Math.Min(minZ, min);
                    maxZ = Math.Max(maxZ, max);
                }

                if (minX == 1e32)
                    return CConstants.rDUMMY;

                double range = maxX - minX;
                range = Math.Max(range, maxY - minY);
                range = Math.Max(range, maxZ - minZ);
                
                // Example: X 0–5000, Y 0–2000, Z −300–100 gives range 5000 and text size 50; data
                // at a single point gives 0.
                double textSize = range / 100;
                return textSize;
            }
            finally
            {
                if (xVV != null)
                    xVV.Dispose();
                if (yVV != null)
                    yVV.Dispose();
                if (zVV != null)
                    zVV.Dispose();
            }
        }

        /// <summary>
        /// Scales a direction chosen by the label reference by the offset distance; any value
        /// outside 0–8 throws.
        /// </summary>
        void GetOffsets(double offset, int reference, out double xOffset, out double yOffset)
        {
            double sqrt2 = Math.Sqrt(2.0);
            switch ((LabelReference)reference)
            {
                case LabelReference.AboveRight:
                    // The diagonal cases set both components to √2, e.g. offset 2 gives (2.83,
                    // 2.83).
                    xOffset = sqrt2;
                    yOffset = sqrt2;
                    break;
                case LabelReference.AboveCenter:
                    xOffset = 0;
                    yOffset = 1;
                    break;
                case LabelReference.AboveLeft:
                    xOffset = -sqrt2;
                    yOffset = sqrt2;
                    break;
                case LabelReference.MiddleRight:
                    xOffset = 1;
                    yOffset = 0;
                    break;
                case LabelReference.MiddleCenter:
                    xOffset = 0;
                    yOffset = 0;
                    break;
                case LabelReference.MiddleLeft:
                    xOffset = -1;
                    yOffset = 0;
                    break;
                case LabelReference.BelowRight:
                    xOffset = sqrt2;
                    yOffset = -sqrt2;
                    break;
                case LabelReference.BelowCenter:
                    xOffset = 0;
                    yOffset = -1;
                    break;
                case LabelReference.BelowLeft:
                    xOffset = -sqrt2;
                    yOffset = -sqrt2;
                    break;
                default:
                    throw new Ixritra.Core.SwitchOnEnumerationNotImplemented(reference);
            }
            xOffset = xOffset * offset;
            yOffset = yOffset * offset;
        }

        /// <summary>
        /// A failed validation sets DialogResult to None so the dialog stays open; on success the
        /// control values are saved to the INI before the dialog closes.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                // Any exception is shown, the pending error state is cleared, and the dialog is
                // kept open.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        private void plotLabels_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// All four label controls follow the plotLabels check box; Execute ignores their values
        /// when it is unchecked.
        /// </summary>
        void EnableDisableControls()
        {
            bool enable = plotLabels.Checked;
            labelColor.Enabled = enable;
            labelSize.Enabled = enable;
            labelOffset.Enabled = enable;
            labelPosition.Enabled = enable;
        }

        /// <summary>
        /// Fills the label size field from the data extents, reporting a missing-data result and a
        /// zero-extent result as separate errors.
        /// </summary>
        private void labelSize_BtnClick(object sender, EventArgs e)
        {
            double textSize = GetDefaultTextSize();

            if (textSize == CConstants.rDUMMY)
            {
                MessageBox.Show(_("Unable to calculate default label size. There is no data selected."), _("3D Line Path"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (textSize == 0)
            {
                MessageBox.Show(_("Unable to calculate default label size. Data has zero extents."), _("3D Line Path"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The computed size is passed through LimitSignificantDigits with 2 before being set
            // in the field.
            labelSize.SetValue(Ixritra.Core.Data.LimitSignificantDigits(textSize, 2));
        }

        /// <summary>
        /// Builds the controls and binds each one to an INI parameter in group PATH3D; the real
        /// fields start at -1e32 both as control value and as INI default, plotLabels defaults to 1
        /// and label position to "7".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Path3D));
            GSColorParameter lineColourParameter = new GSColorParameter();
            GSColorParameter labelColourParameter = new GSColorParameter();
            IntParameter plotLabelsParameter = new IntParameter();
            RealParameter labelSizeParameter = new RealParameter();
            RealParameter labelOffsetParameter = new RealParameter();
            RealParameter gapParameter = new RealParameter();
            StringParameter labelPositionParameter = new StringParameter();
            this.labelColor = new ColorEditControl();
            this.plotLabels = new CheckBoxControl();
            this.labelSize = new EditRealControl();
            this.labelOffset = new EditRealControl();
            this.gap = new EditRealControl();
            this.labelPosition = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.lineColourLabel = new LabelControl();
            this.lineColour = new ColorEditControl();
            this.labelSizeLabel = new LabelControl();
            this.labelColourlabel = new LabelControl();
            this.labelOffsetLabel = new LabelControl();
            this.ini = new INI(this.components);
            this.labelPositionLabel = new LabelControl();
            this.gapLabel = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelColor
            // 
            resources.ApplyResources(this.labelColor, "labelColor");
            this.labelColor.DefaultValue = System.Drawing.Color.Black;
            this.labelColor.ErrorProviderBuddy = null;
            this.labelColor.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.labelColor.Name = "labelColor";
            // 
            // plotLabels
            // 
            resources.ApplyResources(this.plotLabels, "plotLabels");
            this.plotLabels.ErrorProviderBuddy = null;
            this.plotLabels.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.plotLabels.Name = "plotLabels";
            this.plotLabels.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotLabels.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotLabels.CheckedChanged += new System.EventHandler(this.plotLabels_CheckedChanged);
            // 
            // labelSize
            // 
            resources.ApplyResources(this.labelSize, "labelSize");
            this.labelSize.BitmapButton = true;
            this.labelSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.labelSize.ErrorProviderBuddy = null;
            this.labelSize.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.labelSize.MaximumLength = 32767;
            this.labelSize.MinimumValue = 0;
            this.labelSize.MinimumValueInclusive = false;
            this.labelSize.Name = "labelSize";
            this.labelSize.Required = false;
            this.labelSize.Value = -1e32;
            this.labelSize.BtnClick += new System.EventHandler(this.labelSize_BtnClick);
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.ErrorProviderBuddy = null;
            this.labelOffset.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.labelOffset.MaximumLength = 32767;
            this.labelOffset.MinimumValue = 0;
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Required = false;
            this.labelOffset.Value = -1e32;
            // 
            // gap
            // 
            resources.ApplyResources(this.gap, "gap");
            this.gap.ErrorProviderBuddy = null;
            this.gap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.gap.MaximumLength = 32767;
            this.gap.MinimumValue = 0;
            this.gap.MinimumValueInclusive = false;
            this.gap.Name = "gap";
            this.gap.Required = false;
            this.gap.Value = -1e32;
            // 
            // labelPosition
            // 
            resources.ApplyResources(this.labelPosition, "labelPosition");
            this.labelPosition.DataSource = null;
            this.labelPosition.DefaultValue = "";
            this.labelPosition.ErrorProviderBuddy = null;
            this.labelPosition.Force = true;
            this.labelPosition.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.NameOrAlias = ListItemEnum.Alias;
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
            // lineColourLabel
            // 
            this.lineColourLabel.BuddyControl = this.lineColour;
            resources.ApplyResources(this.lineColourLabel, "lineColourLabel");
            this.lineColourLabel.Name = "lineColourLabel";
            // 
            // lineColour
            // 
            resources.ApplyResources(this.lineColour, "lineColour");
            this.lineColour.DefaultValue = System.Drawing.Color.Black;
            this.lineColour.ErrorProviderBuddy = null;
            this.lineColour.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowAnchorFamily;
            this.lineColour.Name = "lineColour";
            // 
            // labelSizeLabel
            // 
            this.labelSizeLabel.BuddyControl = this.labelSize;
            resources.ApplyResources(this.labelSizeLabel, "labelSizeLabel");
            this.labelSizeLabel.Name = "labelSizeLabel";
            // 
            // labelColourlabel
            // 
            this.labelColourlabel.BuddyControl = this.labelColor;
            resources.ApplyResources(this.labelColourlabel, "labelColourlabel");
            this.labelColourlabel.Name = "labelColourlabel";
            // 
            // labelOffsetLabel
            // 
            this.labelOffsetLabel.BuddyControl = this.labelOffset;
            resources.ApplyResources(this.labelOffsetLabel, "labelOffsetLabel");
            this.labelOffsetLabel.Name = "labelOffsetLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "PATH3D";
            lineColourParameter.BuddyControl = this.lineColour;
            lineColourParameter.DefaultValue = System.Drawing.Color.Black;
            lineColourParameter.HelpDescription = "(none)";
            lineColourParameter.Name = "LINE_COLOUR";
            labelColourParameter.BuddyControl = this.labelColor;
            labelColourParameter.DefaultValue = System.Drawing.Color.Black;
            labelColourParameter.HelpDescription = "(none)";
            labelColourParameter.Name = "LABEL_COLOUR";
            this.ini.GSColorParameters = new GSColorParameter[] {
                lineColourParameter,
                labelColourParameter};
            plotLabelsParameter.BuddyControl = this.plotLabels;
            plotLabelsParameter.DefaultValue = 1;
            plotLabelsParameter.HelpDescription = "(none)";
            plotLabelsParameter.Name = "PLOT_LABELS";
            this.ini.IntParameters = new IntParameter[] {
                plotLabelsParameter};
            labelSizeParameter.BuddyControl = this.labelSize;
            labelSizeParameter.DefaultValue = -1e32;
            labelSizeParameter.HelpDescription = "(none)";
            labelSizeParameter.Name = "LABEL_SIZE";
            labelOffsetParameter.BuddyControl = this.labelOffset;
            labelOffsetParameter.DefaultValue = -1e32;
            labelOffsetParameter.HelpDescription = "(none)";
            labelOffsetParameter.Name = "LABEL_OFFSET";
            gapParameter.BuddyControl = this.gap;
            gapParameter.DefaultValue = -1e32;
            gapParameter.HelpDescription = "(none)";
            gapParameter.Name = "GAP";
            this.ini.RealParameters = new RealParameter[] {
                labelSizeParameter,
                labelOffsetParameter,
                gapParameter};
            labelPositionParameter.BuddyControl = this.labelPosition;
            labelPositionParameter.DefaultValue = "7";
            labelPositionParameter.HelpDescription = "(none)";
            labelPositionParameter.Name = "LABEL_POSITION";
            this.ini.StringParameters = new StringParameter[] {
                labelPositionParameter};
            // 
            // labelPositionLabel
            // 
            this.labelPositionLabel.BuddyControl = this.labelPosition;
            resources.ApplyResources(this.labelPositionLabel, "labelPositionLabel");
            this.labelPositionLabel.Name = "labelPositionLabel";
            // 
            // gapLabel
            // 
            this.gapLabel.BuddyControl = this.gap;
            resources.ApplyResources(this.gapLabel, "gapLabel");
            this.gapLabel.Name = "gapLabel";
            // 
            // Path3D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.lineColour);
            this.Controls.Add(this.plotLabels);
            this.Controls.Add(this.gap);
            this.Controls.Add(this.gapLabel);
            this.Controls.Add(this.labelPositionLabel);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.labelOffsetLabel);
            this.Controls.Add(this.labelColourlabel);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.labelSizeLabel);
            this.Controls.Add(this.lineColourLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_Map_Path3d";
            this.Name = "Path3D";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
