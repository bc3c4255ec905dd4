/*
 * Shows map sheet previews in a resizable window that opens maximized, where the user clicks
 * sheets to choose which ones to produce. PreviewSheets replaces any earlier preview control with
 * a new one sized to the sheet grid. It gives the control a MapSheetPreviewDocument built from the
 * template, data view, map, projection and extents, then shows the form or shows it again.
 * Selection reads from and writes to the current control. A close by the user hides the form and
 * drops the control rather than destroying the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{
    [TranslationAttribute("core", "GX/Map")]
    public class MapSheetProductionPreview : BaseForm
    {
        private MapSheetPreviewControl m_pagePreviewControl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip m_toolTip;
        
        public MapSheetProductionPreview()
        {
            InitializeComponent();
            TranslateControls();
            Icon = Properties.Resources.ixritra;
        }

        public event EventHandler SelectionChanged;

        protected virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Reads return an empty string and writes are ignored while no preview control exists,
        /// that is, before the first PreviewSheets call and after each close.
        /// </summary>
        public string Selection
        {
            get
            {
                if (m_pagePreviewControl != null)
                    return m_pagePreviewControl.Selection;
                return string.Empty;
            }
            set
            {
                if (m_pagePreviewControl != null)
                    m_pagePreviewControl.Selection = value;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Hiding first keeps the user from seeing the form lose its control while it is torn
            // down.
            Visible = false;

            if (m_pagePreviewControl != null)
            {
                Controls.Remove(m_pagePreviewControl);
                m_pagePreviewControl.Dispose();
                m_pagePreviewControl = null;
            }

            // Cancelling a close by the user keeps the form alive so PreviewSheets can show it again; the
            // preview control is dropped each time, so Selection returns empty until the next
            // preview.
            FormClosingEventArgs closingArgs = e as FormClosingEventArgs;
            // A plain CancelEventArgs is treated like a user close and cancelled; other close
            // reasons, such as the application shutting down, let the form close.
            if (closingArgs == null || closingArgs.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnClosing(e);
        }

        internal void PreviewSheets(IWin32Window owner, string strTemplateFile, maptemplate.maptemplateType mapTemplate, maptemplate.viewType dataView, GeoEngine.Core.GXNet.CMAP oMap, GeoEngine.Core.GXNet.CIPJ oDataIPJ,
           List<MakeMapSheets.BoundingBox> sheetExtents, double dDataMargin,
           int iSheetsX, int iSheetsY,
           double dSrcMinLon, double dSrcMinLat, double dSrcMaxLon, double dSrcMaxLat,
           double dSrcMinX, double dSrcMinY, double dSrcMaxX, double dSrcMaxY)
        {
            // Disposing the old control before building the next one keeps a single preview
            // control on the form, however often this is called.
            if (m_pagePreviewControl != null)
            {
                Controls.Remove(m_pagePreviewControl);
                m_pagePreviewControl.Dispose();
            }

            SuspendLayout();
            // m_pagePreviewControl
            m_pagePreviewControl = new MapSheetPreviewControl();
                // With Dock set to Fill, the control fills the form, so Anchor, Location and Size
                // have no visible effect.
                m_pagePreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_pagePreviewControl.AutoZoom = true;
            m_pagePreviewControl.Dock = DockStyle.Fill;
            // The grid is iSheetsX columns by iSheetsY rows, so 3 and 2 lay out six sheet
            // previews.
            m_pagePreviewControl.Columns = iSheetsX;
            m_pagePreviewControl.Location = new System.Drawing.Point(12, 12);
            m_pagePreviewControl.Name = "m_pagePreviewControl";
            m_pagePreviewControl.Rows = iSheetsY;
            m_pagePreviewControl.Size = new System.Drawing.Size(484, 446);
            m_pagePreviewControl.TabIndex = 0;
            if (m_pagePreviewControl != null)
            {
                // This adds the handlers on the form's event as they stand now, so a handler added
                // to the form after this call is not forwarded to the new control.
                m_pagePreviewControl.SelectionChanged += SelectionChanged;
                m_toolTip.SetToolTip(m_pagePreviewControl,
                    _("Use mouse clicks to select/unselect specific output sheets to produce."));
            }

            // The form is passed in as the first argument, together with every value this method
            // received.
            MapSheetPreviewDocument doc = new MapSheetPreviewDocument(this, strTemplateFile, mapTemplate, dataView, oMap, oDataIPJ,
                sheetExtents, dDataMargin,
                iSheetsX, iSheetsY,
                dSrcMinLon, dSrcMinLat, dSrcMaxLon, dSrcMaxLat,
                dSrcMinX, dSrcMinY, dSrcMaxX, dSrcMaxY);
            if (m_pagePreviewControl != null)
            {
                m_pagePreviewControl.Document = doc;

                Controls.Add(m_pagePreviewControl);
            }

            // Layout stays suspended until the control is fully set up and added, so it is laid
            // out once.
            ResumeLayout();

            //  Makes this form visible, else it just becomes a panel without owner (and someone needs to own it!)
            if (!IsHandleCreated) Show(owner);
            else
            {
                // Reusing a form that was hidden on close, which also brings a minimized window
                // back maximized.
                Visible = true;
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it also
            // releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapSheetProductionPreview));
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // MapSheetProductionPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "MapSheetProductionPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
