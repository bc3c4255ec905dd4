/*
 * Shows a dialog listing each solid pattern of a classified voxel with its code, label, colour,
 * item count and volume, plus summary boxes for name, valid values, total volume and dummies. The
 * IVOXD constructor fills the grid through InitializeFormVOXD with an editable Selected checkbox
 * column. The IVOX constructor fills it through InitializeFormVOX and leaves m_bSelections false,
 * so the checkbox column and the select buttons are hidden. Checkbox edits, the Select All/None
 * buttons and the Space key all lead to Execute, which writes changed flags back to the IVOXD
 * selection vector and raises SelectedChanged. m_bInternal keeps the CellValueChanged path quiet
 * while code itself sets cell values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using System.IO;

using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GUI.SWIG;

namespace Ixritra.Managed
{
    /// <summary>
    /// The Index column keeps each row's original pattern number, so Execute can still find the
    /// right selection entry after the user sorts the grid.
    /// </summary>
    [Translation("core", "GX/Voxel")]
    public class ClassifiedVoxelMetaTool : GX.Controls.Helpers.TranslateForm
    {
        private System.ComponentModel.IContainer components;
        private Button btCancel;
        private Button btOK;
        private DataGridView m_dataGridView;
        private Button m_btnSelectAll;
        private Button m_btnSelectNone;
        private TextBox c_editVolume;
        private TextBox c_editDummies;
        private TextBox c_editValid;
        private TextBox c_editName;
        private Label labelControl4;
        private Label labelControl3;
        private Label labelControl2;
        private Label labelControl1;

        private DataGridViewCheckBoxColumn Selected;
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Label;
        private DataGridViewTextBoxColumn Colour;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn Volume;

        //  our data
        private IntPtr m_pAP;
        /// <summary>
        /// Set only by the IVOXD constructor; Execute reads and writes its selection vector.
        /// </summary>
        private IVOXD m_hVOXD;
        private IVOX m_hVOX;
        /// <summary>
        /// Number of patterns read in InitializeFormVOXD; Execute loops over this many grid rows.
        /// </summary>
        private int m_iNPAT;
        /// <summary>
        /// When true, the Selected column and the Select All/None buttons are shown and Execute
        /// writes changes; only the IVOXD constructor sets it.
        /// </summary>
        private bool m_bSelections;
        /// <summary>
        /// True while code fills or bulk-changes checkbox cells, so m_dataGridView_CellValueChanged
        /// does not call Execute once per cell.
        /// </summary>
        private bool m_bInternal;

        public ClassifiedVoxelMetaTool(IntPtr pAP, IVOXD oVox)
        {
            m_pAP = pAP;
            m_hVOXD = oVox;
            // Must be set before InitializeFormVOXD, which reads it to decide which columns and
            // buttons are visible.
            m_bSelections  = true;
            m_bInternal = true;

            InitializeComponent();
            InitializeFormVOXD();
            m_bInternal = false;

            TranslateControls();
        }
        public ClassifiedVoxelMetaTool(IntPtr pAP, IVOX oVox)
        {
            m_pAP = pAP;
            m_hVOX = oVox;

            InitializeComponent();
            // m_bSelections keeps its default of false here, so the grid is read-only and no
            // selection state is loaded.
            InitializeFormVOX();
            TranslateControls();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Reads the pattern table, the per-pattern selection flags and the per-pattern volumes and
        /// item counts from m_hVOXD, and adds one grid row per pattern. The summary boxes come from
        /// sComputeStats, not from the row sums. An exception is shown in a message box and leaves
        /// the form partly filled, and the finally block releases the native objects created here.
        /// </summary>
        protected void InitializeFormVOXD()
        {
            ITPAT oPATS = null;
            IVV oVolume = null;
            IVV oItems = null;
            IVV oSelected = null;
            double dTotalVolume = 0.0;
            int iTotalItems = 0;

            // Set again here because CellValueChanged fires as the rows are filled.
            m_bInternal = true;
            try
            {
                oPATS = m_hVOXD.ipTPAT();
                oSelected = m_hVOXD.ipThematicSelectionsVV();

                if (m_bSelections)
                {
                    Text = _("Lithology Unit Selection");
                }

                m_dataGridView.Columns["Selected"].Visible = m_bSelections;
                m_dataGridView.Columns["Volume"].Visible = true;
                m_dataGridView.Columns["Items"].Visible = true;
                m_btnSelectAll.Visible = m_bSelections;
                m_btnSelectNone.Visible = m_bSelections;

                // sComputeThematicInfo fills these two vectors, indexed by pattern number, with
                // each pattern's volume and item count.
                oVolume = IVV.ipCreate(5, 0);
                oItems = IVV.ipCreate(3, 0);
                m_hVOXD.sComputeThematicInfo(oVolume, oItems);

                COL_ANY cellVal = new COL_ANY();
                m_iNPAT = oPATS.lPatterns();
                // All rows are added at once and then filled by index; y always equals n, so row y
                // holds pattern n until the user sorts.
                m_dataGridView.Rows.Add(m_iNPAT);

                int y = 0, isSelected = 0;
                for (int n = 0; n < m_iNPAT; n++)
                {
                    // New buffers are built for every pattern, and the size passed to
                    // sGetSolidPattern is read back from each buffer so the two always match.
                    UTF8RefString code = new UTF8RefString(String.Empty, 21);
                    UTF8RefString label = new UTF8RefString(String.Empty, 32);
                    UTF8RefString description = new UTF8RefString(String.Empty, 128);

                    int iCodeLen = code.m_lBufferMaxSize;
                    int iLableLen = label.m_lBufferMaxSize;
                    int iDescLen = description.m_lBufferMaxSize;

                    oPATS.sGetSolidPattern(n, ref code, iCodeLen, ref label, iLableLen, ref description, iDescLen, cellVal);
                    // A flag value of 1 shows a checked box; any other value shows an unchecked
                    // one.
                    oSelected.sGetE(n, ref isSelected);
                    m_dataGridView.Rows[y].Cells["Selected"].Value = (isSelected == 1);
                    m_dataGridView.Rows[y].Cells["Code"].Value = code.ToString();
                    m_dataGridView.Rows[y].Cells["Label"].Value = label.ToString();
                    // The colour cell has no text; its back, fore and selection colours are all
                    // set to the pattern colour, so it stays a solid swatch even when its row is
                    // selected.
                    Color col = Color.FromArgb(cellVal.bRHC, cellVal.bGSM, cellVal.bBVY);
                    m_dataGridView.Rows[y].Cells["Colour"].Style.BackColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.ForeColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.SelectionBackColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.SelectionForeColor = col;

                    // Original pattern number, used by Execute to map a sorted row back to its
                    // selection entry.
                    m_dataGridView.Rows[y].Cells["Index"].Value = y;
                    double dVolume = 0.0;
                    int iItems = 0;
                    oVolume.sGetE(n, ref dVolume);
                    oItems.sGetE(n, ref iItems);
                    dTotalVolume += dVolume;
                    iTotalItems += iItems;

                    // Stored as strings, so sorting these columns relies on
                    // m_dataGridView_SortCompare parsing them back into numbers.
                    m_dataGridView.Rows[y].Cells["Volume"].Value = dVolume.ToString();
                    m_dataGridView.Rows[y].Cells["Items"].Value = iItems.ToString();
                    ++y;
                }

                IIPJ pProjIPJ = m_hVOXD.ipIPJ();
                String buf = String.Empty;
                UTF8RefString dist_string = new UTF8RefString(buf, 20);
                // If the projection gives no distance unit name, the Volume header keeps its
                // designer text; with a unit of m it becomes Volume (m³).
                pProjIPJ.GetName(IPJ_NAME.eNAME_DIST, ref dist_string, 20);
                if (dist_string.ToString().Length > 0)
                {
                    String temp = String.Format(_("Volume ({0}³)"), dist_string.m_strRef);
                    int iVolumeIndex = m_dataGridView.Columns["Volume"].Index;
                    m_dataGridView.Columns[iVolumeIndex].HeaderText = temp;
                }

                VOXD_STATS vox_stats = new VOXD_STATS();
                // The stats supply the valid-value count, total volume and dummy count shown in
                // the summary boxes.
                m_hVOXD.sComputeStats(vox_stats, null);
                c_editName.Text = System.IO.Path.GetFileName(m_hVOXD.ipVOX().pcName());
                c_editValid.Text = vox_stats.lTotalValues.ToString();
                // G8 keeps up to eight significant digits, so 1234567.891 shows as 1234567.9,
                // followed by the unit and ³.
                c_editVolume.Text = String.Format(_n("{0:G8} {1}³"), vox_stats.dTotalVolume, dist_string.m_strRef);
                c_editDummies.Text = vox_stats.lTotalDummies.ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format(_("Error launching Voxel metadata tool {0} ({1})"), Name, e.Message));
            }
            finally
            {
                // Cleared first, so a failure in a later release call cannot leave cell edits
                // suppressed.
                m_bInternal = false;
                if(oPATS!=null) oPATS.Destroy();
                if (oVolume!=null)
                {
                    oVolume.Destroy();
                    oVolume.Dispose();
                    oVolume = null;
                }
                if( oItems!=null)
                {
                    oItems.Destroy();
                    oItems.Dispose();
                    oItems = null;
                }

                if(oSelected!=null)
                {
                    oSelected.Destroy();
                    oSelected.Dispose();
                    oSelected = null;
                }
            }
        }
        /// <summary>
        /// Fills the same grid from an IVOX, which has no selection vector, so the Selected cells
        /// stay empty and hidden. The summary boxes are built from the per-pattern sums and the
        /// voxel size instead of a stats call.
        /// </summary>
        protected void InitializeFormVOX()
        {
            ITPAT oPATS = null;
            IVV oVolume = null;
            IVV oItems = null;
            double dTotalVolume = 0.0;
            int iTotalItems = 0;

            try
            {
                oPATS = m_hVOX.ipTPAT();

                if(m_bSelections)
                {
                    Text = _("Lithology Unit Selection");
                }

                m_dataGridView.Columns["Selected"].Visible = m_bSelections;
                m_dataGridView.Columns["Volume"].Visible = true;
                m_dataGridView.Columns["Items"].Visible = true;
                m_btnSelectAll.Visible = m_bSelections;
                m_btnSelectNone.Visible = m_bSelections;

                oVolume = IVV.ipCreate(5, 0);
                oItems = IVV.ipCreate(3, 0);
                m_hVOX.sComputeThematicInfo(oVolume, oItems);

                int iTPATS = oPATS.lPatterns();
                COL_ANY cellVal = new COL_ANY();
                double dVolume = 0.0;
                int iItems = 0;
                m_dataGridView.Rows.Add(iTPATS);
                int y = 0;
                for (int n = 0; n < iTPATS; n++)
                {
                    UTF8RefString code = new UTF8RefString(String.Empty, 21);
                    UTF8RefString label = new UTF8RefString(String.Empty, 32);
                    UTF8RefString description = new UTF8RefString(String.Empty, 128);

                    int iCodeLen = code.m_lBufferMaxSize;
                    int iLableLen = label.m_lBufferMaxSize;
                    int iDescLen = description.m_lBufferMaxSize;

                    oPATS.sGetSolidPattern(n, ref code, iCodeLen, ref label, iLableLen, ref description, iDescLen, cellVal);
                    m_dataGridView.Rows[y].Cells["Code"].Value = code.ToString();
                    m_dataGridView.Rows[y].Cells["Label"].Value = label.ToString();
                    Color col = Color.FromArgb(cellVal.bRHC, cellVal.bGSM, cellVal.bBVY);
                    m_dataGridView.Rows[y].Cells["Colour"].Style.BackColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.ForeColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.SelectionBackColor = col;
                    m_dataGridView.Rows[y].Cells["Colour"].Style.SelectionForeColor = col;

                    m_dataGridView.Rows[y].Cells["Index"].Value = y;
                    oVolume.sGetE(n, ref dVolume);
                    oItems.sGetE(n, ref iItems);
                    dTotalVolume += dVolume;
                    iTotalItems += iItems;

                    m_dataGridView.Rows[y].Cells["Volume"].Value = dVolume.ToString();
                    m_dataGridView.Rows[y].Cells["Items"].Value = iItems.ToString();
                    ++y;
                }

                IIPJ pProjIPJ = m_hVOX.ipIPJ();
                String buf = String.Empty;
                UTF8RefString dist_string = new UTF8RefString(buf, 20);
                pProjIPJ.GetName(IPJ_NAME.eNAME_DIST, ref dist_string, 20);
                if (dist_string.ToString().Length > 0)
                {
                    String temp = String.Format(_("Volume ({0}³)"), dist_string.m_strRef);
                    int iVolumeIndex = m_dataGridView.Columns["Volume"].Index;
                    m_dataGridView.Columns[iVolumeIndex].HeaderText = temp;
                }

                // Voxel dimensions; their product is the total cell count.
                int x = 0, z = 0, t = 0;
                m_hVOX.sGetSize(ref x, ref z, ref t);

                c_editName.Text = System.IO.Path.GetFileName(m_hVOX.pcName());
                // The valid count is the item count summed over all patterns.
                c_editValid.Text = iTotalItems.ToString();
                c_editVolume.Text = String.Format(_n("{0:G8} {1}³"), dTotalVolume, dist_string.m_strRef);
                // Dummies are total cells minus counted items; for example, a 10 x 10 x 5 voxel
                // with 420 items shows 80.
                c_editDummies.Text = ((x * z * t) - iTotalItems).ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format(_("Error launching Voxel metadata tool {0} ({1})"), Name, e.Message));
            }
            finally
            {
                if(oPATS!=null)
                {
                    oPATS.Destroy();
                }
                if (oVolume!=null)
                {
                    oVolume.Destroy();
                    oVolume.Dispose();
                    oVolume = null;
                }
                if(oItems!=null)
                {
                    oItems.Destroy();
                    oItems.Dispose();
                    oItems = null;
                }
            }
        }

        /// <summary>
        /// Compares each row's checkbox with the stored flag for that row's original pattern index
        /// and writes only the differences. If at least one flag changed, it calls
        /// sUpdateThematicSelection and raises SelectedChanged once. It runs after every checkbox
        /// change, so edits take effect at once rather than when OK is pressed. Errors go to a
        /// message box, and the native vector is released either way.
        /// </summary>
        public void Execute()
        {
            IVV oSelected = null;
            try
            {
                // user made changes save them out to the file
                oSelected = m_hVOXD.ipThematicSelectionsVV();
                if(m_bSelections )
                {
                    bool bDirty = false;
                    for (int n = 0; n < m_iNPAT; n++)
                    {
                        // A cell counts as checked only if its value is boxed true; the result
                        // becomes 1 or 0 to match the stored flags.
                        int selected = (m_dataGridView.Rows[n].Cells["Selected"].Value.Equals(true) ? 1 : 0);
                        int DSelected = 0;
                        // The vector is addressed by Index rather than by row n because sorting
                        // reorders rows; if row 0 now shows pattern 4, flag 4 is compared.
                        int iPatten = int.Parse(m_dataGridView.Rows[n].Cells["Index"].Value.ToString());
                        oSelected.sGetE(iPatten, ref DSelected);
                        if (selected != DSelected )
                        {
                            oSelected.sSetE(iPatten, selected);
                            bDirty = true;
                        }
                    }

                    // Skipping the update when nothing differs avoids a needless write and event,
                    // for example when a bulk select leaves every flag unchanged.
                    if ( bDirty )
                    {
                        m_hVOXD.sUpdateThematicSelection();
                        OnSelectedChanged();
                    }
                }
            }
            catch(System.Exception e)
            {
               MessageBox.Show(String.Format( _("Error saving selections in Voxel metadata tool {0} ({1})"), this.Name, e.Message));
            }
            finally
            {
                if(oSelected!=null)
                {
                    oSelected.Destroy();
                    oSelected.Dispose();
                    oSelected = null;
                }
            }
        }

        #region Events
        /// <summary>
        /// Unchecks every row with m_bInternal set, so CellValueChanged does not run Execute per
        /// row, then calls Execute once to write all changes together.
        /// </summary>
        private void SelectNone(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_bInternal = true;
            DataGridView dgView = m_dataGridView;

            int rowCount =  dgView.RowCount;
            for (int y = 0; y < rowCount; y++)
            {
                dgView.Rows[y].Cells["Selected"].Value = false;
            }
            m_bInternal = false;
            this.Execute();
        }
        /// <summary>
        /// Same as SelectNone, but checks every row.
        /// </summary>
        private void SelectAll(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_bInternal = true;
            DataGridView dgView = m_dataGridView;

            int rowCount =  dgView.RowCount;
            for (int y = 0; y < rowCount; y++)
            {
                dgView.Rows[y].Cells["Selected"].Value = true;
            }
            m_bInternal = false;
            this.Execute();
        }
        /// <summary>
        /// Raised by Execute only when at least one selection flag was written.
        /// </summary>
        public event EventHandler SelectedChanged;
        private void OnSelectedChanged()
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sorts by header click: a click on the column already sorted ascending flips it to
        /// descending, and any other click sorts ascending. Clicks on a NotSortable column, such as
        /// Colour, are ignored.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
           DataGridViewColumn newColumn = m_dataGridView.Columns[e.ColumnIndex];
           DataGridViewColumn oldColumn = m_dataGridView.SortedColumn;

           if(newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
           {
               return;
           }

           ListSortDirection direction;

           if(oldColumn != null)
           {
               if (oldColumn == newColumn && m_dataGridView.SortOrder == SortOrder.Ascending)
               {
                   direction = ListSortDirection.Descending;
               }
               else
               {
                   direction = ListSortDirection.Ascending;

                   // Remove the old glyph
                   oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
               }
           }
           else
           {
               direction = ListSortDirection.Ascending;
           }

           m_dataGridView.Sort(newColumn, direction);
           // Sort does not set the glyph for Programmatic columns, so it is set here to match the
           // chosen direction.
           newColumn.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }
        /// <summary>
        /// Compares numerically when both cell texts parse as doubles and as strings otherwise, so
        /// "100" sorts after "20" in the Volume and Items columns. Setting Handled replaces the
        /// grid's default comparison.
        /// </summary>
        private void m_dataGridView_SortCompare(object sender, System.Windows.Forms.DataGridViewSortCompareEventArgs e)
        {
            double v1, v2;
            if (double.TryParse(e.CellValue1.ToString(), out v1) && double.TryParse(e.CellValue2.ToString(), out v2))
            {
                e.SortResult = v1.CompareTo(v2);
            }
            else
            {
                e.SortResult = System.String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            }
            e.Handled = true;
        }

        private void m_dataGridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space toggles the checkboxes of all highlighted rows together: if every highlighted
            // row is already checked they all become unchecked, otherwise they all become checked.
            if (m_bSelections && e.KeyCode.Equals(System.Windows.Forms.Keys.Space))
            {
                // toggle state...
                m_bInternal = true;
                int rowCount = m_dataGridView.RowCount;
                bool bAllSelected = true;
                for (int n = 0; n < rowCount; n++)
                {
                    if( m_dataGridView.Rows[n].Selected)
                    {
                        var selected = m_dataGridView.Rows[n].Cells["Selected"].Value.Equals(true);
                        if ( !selected )
                        {
                            bAllSelected = false;
                            break;
                        }
                    }
                }
                for (int n = 0; n < rowCount; n++)
                {
                    if (m_dataGridView.Rows[n].Selected)
                    {
                        m_dataGridView.Rows[n].Cells["Selected"].Value = !bAllSelected;
                    }
                }
                m_bInternal = false;
                this.Execute();
                // Marks the key as handled so the grid does not process Space itself after this
                // toggle.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Each time the grid becomes visible, this resizes the form by the difference between the
        /// measured content width and the grid width. Height grows only when the content is taller
        /// and there are at most 20 rows: 10 rows of 22 px with a 25 px header give 245, so a 200
        /// px grid adds 47 px of form height.
        /// </summary>
        private void m_dataGridView_VisibleChanged(object sender, System.EventArgs e)
        {
            if(m_dataGridView.Visible)
            {
                int width = iGetWidth(m_dataGridView);
                int height = iGetHeight(m_dataGridView);

                Rectangle myRect = m_dataGridView.Bounds;
                int dWidth = width - myRect.Width;
                int dHeight = 0;
                if(height>myRect.Height)
                {
                    if (m_dataGridView.RowCount <= 20)
                    {
                        dHeight = height + 2 - myRect.Height;
                        dWidth -= 5;
                    }
                }
                myRect = Bounds;
                myRect.Width += dWidth;
                myRect.Height += dHeight;
                SetBounds(myRect.Left, myRect.Top, myRect.Width, myRect.Height);
            }
        }
        /// <summary>
        /// Sums the widths of visible columns. A NotSet column adds its current width. Any other
        /// column measures its header and every cell value, cut to 100 characters with two W
        /// characters prepended as a margin, and adds the widest.
        /// </summary>
        private int iGetWidth(DataGridView dg)
        {
            Graphics g = dg.CreateGraphics();
            Font font = dg.Font;
            float width = 0;
            // get the width of the column
            for (int c=0; c < m_dataGridView.Columns.Count; c++)
            {
                if(m_dataGridView.Columns[c].Visible)
                {
                    if (m_dataGridView.Columns[c].AutoSizeMode == DataGridViewAutoSizeColumnMode.NotSet)
                    {
                       width += m_dataGridView.Columns[c].Width;
                    }
                    else
                    {
                        SizeF size = g.MeasureString(String.Format("WW{0}", m_dataGridView.Columns[c].HeaderText), font);
                        float w = size.Width;
                        //  now look at each row and if that is larger switch to that
                        for (int r=0; r < m_dataGridView.Rows.Count; r++)
                        {
                            DataGridViewRow row = m_dataGridView.Rows[r];
                            if (!Convert.IsDBNull(row.Cells[c]))
                            {
                                String buf = row.Cells[c].Value.ToString();
                                if (buf.Length > 100)
                                {
                                    size = g.MeasureString(String.Format("WW{0}", buf.Substring(0,100)), font);
                                }
                                else
                                {
                                    size = g.MeasureString(String.Format("WW{0}", buf), font);
                                }
                                if(size.Width>w)
                                {
                                    w = size.Width;
                                }
                            }
                        }
                        width += (int)w;
                    }
                }
            }

            return (int)width;
        }
        /// <summary>
        /// Header height plus every row's height, which is the grid's full content height without
        /// scrolling.
        /// </summary>
        private int iGetHeight(DataGridView dg)
        {
            int height = m_dataGridView.ColumnHeadersHeight;
            for ( int n=0; n< m_dataGridView.Rows.Count; n++)
            {
                height += m_dataGridView.Rows[n].Height;
            }
            return height;
        }
        private void ClassifiedVoxelMetaTool_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }
        private void ClassifiedVoxelMetaTool_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
        /// <summary>
        /// The title-bar help button and F1 both open the same help topic through the application
        /// pointer.
        /// </summary>
        private void ShowHelp()
        {
            IHelpGUI.ShowHelpTopic(m_pAP, "ID_LITHOLOGY_STATS");
        }

        /// <summary>
        /// Only user edits in the Selected column reach Execute; changes made by code are filtered
        /// out by m_bInternal.
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_bInternal && EventIsForSelectedColumnCheckBox(e))
                Execute();
        }
        /// <summary>
        /// A clicked checkbox would otherwise stay in edit mode, and CellValueChanged would not
        /// fire until the cell lost focus; ending the edit commits it so Execute runs on the click.
        /// </summary>
        private void m_dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventIsForSelectedColumnCheckBox(e) && EventIsForSelectedColumnCheckBox(e))
                m_dataGridView.EndEdit();
        }
        /// <summary>
        /// Rejects header cells (index -1) and any column other than Selected.
        /// </summary>
        private bool EventIsForSelectedColumnCheckBox(DataGridViewCellEventArgs e)
        {
            return (e.ColumnIndex >= 0 &&
                     e.RowIndex >= 0 &&
                     m_dataGridView.Columns[e.ColumnIndex] == m_dataGridView.Columns["Selected"]) ? true : false;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassifiedVoxelMetaTool));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_btnSelectAll = new System.Windows.Forms.Button();
            this.m_btnSelectNone = new System.Windows.Forms.Button();
            this.c_editVolume = new System.Windows.Forms.TextBox();
            this.c_editDummies = new System.Windows.Forms.TextBox();
            this.c_editValid = new System.Windows.Forms.TextBox();
            this.c_editName = new System.Windows.Forms.TextBox();
            this.labelControl4 = new System.Windows.Forms.Label();
            this.labelControl3 = new System.Windows.Forms.Label();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.labelControl1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.CausesValidation = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dataGridView, "m_dataGridView");
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.Index,
            this.Code,
            this.Label,
            this.Colour,
            this.Items,
            this.Volume});
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellContentClick);
            this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
            this.m_dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.m_dataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.m_dataGridView_SortCompare);
            this.m_dataGridView.VisibleChanged += new System.EventHandler(this.m_dataGridView_VisibleChanged);
            this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
            // 
            // Selected
            // 
            this.Selected.Frozen = true;
            resources.ApplyResources(this.Selected, "Selected");
            this.Selected.Name = "Selected";
            this.Selected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Index
            // 
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.Index.DefaultCellStyle = dataGridViewCellStyle1;
            this.Index.Frozen = true;
            resources.ApplyResources(this.Index, "Index");
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Code.Frozen = true;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            this.Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Label
            // 
            this.Label.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Label, "Label");
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Colour
            // 
            resources.ApplyResources(this.Colour, "Colour");
            this.Colour.Name = "Colour";
            this.Colour.ReadOnly = true;
            this.Colour.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Colour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Items
            // 
            this.Items.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.Items.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Items, "Items");
            this.Items.Name = "Items";
            this.Items.ReadOnly = true;
            this.Items.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Volume
            // 
            this.Volume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.Volume.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Volume, "Volume");
            this.Volume.Name = "Volume";
            this.Volume.ReadOnly = true;
            this.Volume.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_btnSelectAll
            // 
            resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.UseVisualStyleBackColor = true;
            this.m_btnSelectAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectAll);
            // 
            // m_btnSelectNone
            // 
            resources.ApplyResources(this.m_btnSelectNone, "m_btnSelectNone");
            this.m_btnSelectNone.Name = "m_btnSelectNone";
            this.m_btnSelectNone.UseVisualStyleBackColor = true;
            this.m_btnSelectNone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectNone);
            // 
            // c_editVolume
            // 
            resources.ApplyResources(this.c_editVolume, "c_editVolume");
            this.c_editVolume.Name = "c_editVolume";
            this.c_editVolume.ReadOnly = true;
            // 
            // c_editDummies
            // 
            resources.ApplyResources(this.c_editDummies, "c_editDummies");
            this.c_editDummies.Name = "c_editDummies";
            this.c_editDummies.ReadOnly = true;
            // 
            // c_editValid
            // 
            resources.ApplyResources(this.c_editValid, "c_editValid");
            this.c_editValid.Name = "c_editValid";
            this.c_editValid.ReadOnly = true;
            // 
            // c_editName
            // 
            resources.ApplyResources(this.c_editName, "c_editName");
            this.c_editName.Name = "c_editName";
            this.c_editName.ReadOnly = true;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ClassifiedVoxelMetaTool
            // 
            this.AcceptButton = this.btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.c_editVolume);
            this.Controls.Add(this.c_editDummies);
            this.Controls.Add(this.c_editValid);
            this.Controls.Add(this.c_editName);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_btnSelectNone);
            this.Controls.Add(this.m_btnSelectAll);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.m_dataGridView);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassifiedVoxelMetaTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ClassifiedVoxelMetaTool_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ClassifiedVoxelMetaTool_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
