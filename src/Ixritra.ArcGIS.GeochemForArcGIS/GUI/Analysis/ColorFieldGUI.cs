/*
 * Dialog for assigning colours to classes of one assay field: the caller sets the survey, table
 * and element, may pass an existing symbol through CurrentAssaySymbol, then calls ChangedField to
 * load the field's values and range. The class upper bounds live in maxvallist and the colour ramp
 * in colors, while the text of lblNumberOfZones holds the class count that the grid code reads
 * back. Class i takes ramp entry colors.Length * i / classCount, and the CurrentAssaySymbol
 * getter, the grid painting and per-class editing all use that same mapping. The ramp button
 * replaces the ramp and the Classification button replaces the bounds through the ArcGIS
 * classification dialog; both rebuild the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;


using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.CartoUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Display;
 


namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>
    /// The Form for colouring the assay data analysis.
    /// </summary>
    public partial class ColorFieldGUI : HelpForm
    {
        #region Class private Instances

        /// <summary>
        /// Survey, table and element name together identify the assay whose values are classified;
        /// they must be set before ChangedField or the Classification button is used.
        /// </summary>
        private Survey survey;
        private string tablename;
        private string assayelement;

        /// <summary>
        /// Symbol passed in by the caller; it is only read by ChangedField, where it takes priority
        /// over the symbol stored on the assay.
        /// </summary>
        private AssaySymbol assaySymbol;

        /// <summary>
        /// Built from the field's values in ChangedField; GetRange reads it, so ChangedField has to
        /// run before GetRange.
        /// </summary>
        private DataAnalysisObj dataanalysisobj;
        private IMxDocument m_mxDoc;

        /// <summary>
        /// Range of the loaded field; reset to 0 in ChangedField and left that way if reading the
        /// range fails outside testing mode.
        /// </summary>
        private double max;
        private double min;
        /// <summary>
        /// Upper bound of each class in ascending order; entry i belongs to class i + 1, and its
        /// count is expected to match the number shown in lblNumberOfZones.
        /// </summary>
        List<double> maxvallist = new List<double>();
        /// <summary>
        /// Colour ramp shared by the ramp button, the grid and the built symbol; it can hold more
        /// entries than there are classes, and each class samples one entry.
        /// </summary>
        Color[] colors;

        #endregion //Class private Instances


        /// <summary>Create a GUI for customizing assay symbol color.</summary>
        /// <param name="mxDoc">The current MxDocument.</param>
        public ColorFieldGUI(IMxDocument mxDoc)
        {
            // The OK and Cancel handlers are attached here, after InitializeComponent, because the
            // designer code wires only the grid and the two plain buttons.
            InitializeComponent();

            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            m_mxDoc = mxDoc;


            this.lblNumberOfZones.Text = "0";

            // Start with the configured default ramp so the ramp button can paint before any field
            // is loaded.
            colors = Ixritra.Geochemistry.Utilities.ConfigurationUtil.GetColors();

            // Custom painting draws the ramp as a gradient on the button, and the grid painting
            // fills each colour cell with its class colour.
            btnColor.Paint+=new PaintEventHandler(btnColor_Paint);

            this.dataGridView1.CellPainting+=new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
        }

        /// <summary>
        /// Get/Set current Survey.
        /// </summary>
        public Survey CurrentSurvey
        {
            get { return survey; }
            set { survey = value; }
        }
        
        /// <summary>
        /// Get/Set current assay table.
        /// </summary>
        public string CurrentTable
        {
            get { return tablename; }
            set { tablename = value; }
        }

        /// <summary>
        /// Get/Set the assay data field name to be distributed.
        /// </summary>
        public string CurrentElement
        {
            get { return assayelement; }
            set { assayelement = value; }
        }

        /// <summary>
        /// Return the analysized AssaySymbol object.
        /// </summary>
        public AssaySymbol CurrentAssaySymbol
        {
            // Each call builds a new symbol from the current bounds and ramp; with no bounds the
            // loop does nothing and the colour set is empty.
            get {
                SortedDictionary<double, Color> colorrangeset = new SortedDictionary<double, Color>();
                for (int i = 0; i < maxvallist.Count; i++)
                {
                    // Samples the ramp evenly: 10 colours and 4 classes give indices 0, 2, 5 and
                    // 7. A repeated bound makes SortedDictionary.Add throw.
                    colorrangeset.Add(maxvallist[i], colors[i * colors.Length / maxvallist.Count]);
                }
                AssaySymbol assaysymbol = new AssaySymbol(String.Empty, colorrangeset
                    , DistributionMethod.Linear
                    ,false
                    , colors
                    , this.min
                    );
                return assaysymbol;
            }
            set
            {
                // Storing the symbol changes nothing on screen until ChangedField runs and copies
                // its bounds and colours.
                assaySymbol = value;
            }
        }
        


        #region Visual things


        /// <summary>
        /// Fills the ramp button with the current colours; with an empty ramp neither branch runs
        /// and only the plain button shows.
        /// </summary>
        private void btnColor_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            Rectangle rect = btn.ClientRectangle;
            // Shrinking by 3 pixels on each side leaves the button border visible around the fill.
            rect.Inflate(-3, -3);
            Graphics g = e.Graphics;
            if (this.colors.Length == 1)
            {
                using (SolidBrush brush = new SolidBrush(colors[0]))
                    g.FillRectangle(brush, rect);
            }
            // Spreads the colours evenly from left to right: 5 colours get positions 0, 0.25, 0.5,
            // 0.75 and 1, so the first and last colours sit at the edges.
            if (this.colors.Length > 1)
            {
                using (LinearGradientBrush brush =
                    new LinearGradientBrush(rect,
                                            colors[0],
                                            colors[this.colors.Length - 1],
                                            LinearGradientMode.Horizontal))
                {

                    ColorBlend cblend = new ColorBlend();
                    cblend.Colors = colors;
                    cblend.Positions = new float[colors.Length];
                    for (int i = 0; i < colors.Length; i++)
                    {
                        cblend.Positions[i] = (float)(i * 1.0 / (colors.Length - 1));
                    }

                    brush.InterpolationColors = cblend;
                    g.FillRectangle(brush, rect);
                }
            }
        }
        
        #endregion


        #region Field distribution things

        /// <summary>
        /// Replaces the default drawing of each colour cell with a solid block of its class colour;
        /// header rows (index -1) and the other columns draw as usual.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex >= 0)
            {
                DataGridView dataGrid = (DataGridView)sender;
                DataGridViewCell dataGridViewCell = dataGrid.CurrentCell;
                
                DataGridViewColumn col = dataGridView1.Columns[e.ColumnIndex];
                // Columns are matched by name without regard to case, so the designer column named
                // Colour passes this test.
                if (col.Name.ToLower().Equals("colour"))
                {
                    
                    int ZoneIndex = e.RowIndex;
                    // Get the number of zones
                    int numzones = Convert.ToInt32(lblNumberOfZones.Text);
                    
                    // Same mapping as the symbol getter: 7 colours and 3 classes give rows 0, 1, 2
                    // the colours 0, 2 and 4. Rows exist only after UpdateDataGrid has added them
                    // from the same count, so that count is positive here.
                    Color c = colors[colors.Length * ZoneIndex / numzones];

                    Rectangle r = e.CellBounds;
                        
                    using (Brush brush = new SolidBrush(c)) // c is a color struct
                    e.Graphics.FillRectangle(brush, r);
                    
                    // Marking the event handled stops the grid drawing the button face over the
                    // fill.
                    e.Handled = true; 

                }

            }
        }


        /// <summary>
        /// Change colours
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a colour cell lets the user pick a new colour for that class, starting from
            // its current colour.
            if (e.RowIndex > -1 && e.ColumnIndex >= 0)
            {
                DataGridView dataGrid = (DataGridView)sender;
                DataGridViewCell dataGridViewCell = dataGrid.CurrentCell;
           
                DataGridViewColumn col = dataGridView1.Columns[e.ColumnIndex];
                if (col.Name.ToLower().Equals("colour"))
                {
                    int ZoneIndex = e.RowIndex;
                    // Get the number of zones
                    int numzones = Convert.ToInt32(lblNumberOfZones.Text);

                    ColorDialog colorDialog = new ColorDialog();
                    // The dialog starts on the ramp entry that the row maps to, the same entry the
                    // cell painting shows.
                    colorDialog.Color = colors[colors.Length * e.RowIndex/ numzones];
                    if (colorDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The chosen colour overwrites that ramp entry in place, so the gradient
                        // button, the grid and the next built symbol all pick it up.
                        colors[colors.Length * e.RowIndex / numzones] = colorDialog.Color;

                        // Repaints the ramp button, which draws from the same array that was just
                        // changed.
                        btnColor.Invalidate();

                        UpdateView();


                    }
                        
                }

            }

        }
        private void UpdateView()
        {
            UpdateDataGrid();
        }

        #endregion //Field distribution things


        #region Class private Methods

        /// <summary>
        /// Reloads the field range and, when the class count is positive, divides it evenly: min 0,
        /// max 100 and 4 classes give bounds 25, 50, 75 and 100. Returns false, with the list
        /// empty, when the range is empty or reversed.
        /// </summary>
        private bool GetRange()
        {
            maxvallist.Clear();

            try
            {
                this.max = this.dataanalysisobj.GetMaximum();
                this.min = this.dataanalysisobj.GetMinimum();
            }
            catch (System.Exception ex)
            {
                // Outside testing mode the error is swallowed and the earlier max and min stay in
                // place.
                if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                    throw ex;
            }

            if (this.max <= this.min) return false;
            
            // ChangedField calls this with the count set to "0", so there only the range is
            // refreshed and no bounds are made.
            if (Convert.ToInt32(this.lblNumberOfZones.Text) > 0)
            {
                // divide the range evenly
                double incr = (this.max - this.min) / Convert.ToInt32(this.lblNumberOfZones.Text);
                for (int i = 0; i < Convert.ToInt32(this.lblNumberOfZones.Text); i++)
                {
                    maxvallist.Add(min + incr * (i+1));
                }
                
            }
            return true;
        }


        /// <summary>
        /// Rebuilds every row from the bounds and the class count; returns false and leaves the
        /// grid empty when there are no colours or no bounds.
        /// </summary>
        private bool UpdateDataGrid()
        {
            this.dataGridView1.Rows.Clear();
            if (colors == null || colors.Length==0 || maxvallist.Count == 0)
            {
                return false;
            }

            // The row count comes from the label while each value comes from maxvallist, so the
            // label must never show more classes than the list holds.
            for (int i = 0; i < Convert.ToInt32(lblNumberOfZones.Text); i++)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();

                DataGridViewTextBoxCell zoneCell = new DataGridViewTextBoxCell();
                zoneCell.Value = (i + 1).ToString();
                dataGridViewRow.Cells.Add(zoneCell);

                DataGridViewTextBoxCell maxvalueCell = new DataGridViewTextBoxCell();
                // Bounds are shown with two decimals, for example 12.345 shows as 12.35.
                maxvalueCell.Value = maxvallist[i].ToString("F2");
                dataGridViewRow.Cells.Add(maxvalueCell);

                // The colour cell holds no value; its fill comes from the cell painting handler.
                DataGridViewButtonCell colourCell = new DataGridViewButtonCell();
                dataGridViewRow.Cells.Add(colourCell);

                dataGridView1.Rows.Add(dataGridViewRow);
            }

            dataGridView1.Refresh();
            return true;
        }
        
        #endregion
        #region The Mouse Events


        /// <summary>
        /// Changed Element Field
        /// </summary>
        public void ChangedField()
        {
            // Clears the previous field's bounds and range before anything new is read.
            maxvallist.Clear();
            max = min = 0;

            Assay assay = null;
            // Looks up the assay by element, survey and table; its field name chooses the column
            // of values to load.
            assay = Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace().GetAssayByName(assayelement, survey, tablename);

            // All values of the field are read into DataAnalysisObj, which later supplies the
            // range to GetRange.
            List<double> channel = ((Dao.Workspace.IGFAFeatureClass)Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace()).GetAssayChannel(tablename, assay.FieldName);
            dataanalysisobj = new DataAnalysisObj(channel);

            try
            {
                max = dataanalysisobj.GetMaximum();
                min = dataanalysisobj.GetMinimum();
            }
            catch (System.Exception ex)
            {
                if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                    throw ex;
            }

            // Bounds and colours come from the caller's symbol first, then from the symbol stored
            // on the assay, and otherwise from the default ramp with no classes.
            if (this.assaySymbol != null)
            {

                maxvallist = new List<double>(assaySymbol.ColorRenderSet.Keys);

                List<Color> colorlist = new List<Color>(assaySymbol.ColorRenderSet.Values);

                
                // The ramp is cut down to one colour per class, so the mapping colors.Length * i /
                // n becomes just i and each class keeps its own saved colour.
                this.colors = new Color[colorlist.Count];
                colorlist.CopyTo(colors);
               
                this.lblNumberOfZones.Text = assaySymbol.ColorRenderSet.Count.ToString();

            }
            else if (assay.AssaySymbol != null)
            {
                // Same copying as above, taken from the symbol saved with the assay.
                AssaySymbol storedSymbol = assay.AssaySymbol;
                maxvallist = new List<double>(storedSymbol.ColorRenderSet.Keys);

                List<Color> colorlist = new List<Color>(storedSymbol.ColorRenderSet.Values);

                this.colors = new Color[colorlist.Count];
                colorlist.CopyTo(colors);
                this.lblNumberOfZones.Text = storedSymbol.ColorRenderSet.Count.ToString();
            }

            else
            {
                // With no symbol the user starts with the default ramp and zero classes, and must
                // classify before OK will accept.
                this.colors = Ixritra.Geochemistry.Utilities.ConfigurationUtil.GetColors();
                this.lblNumberOfZones.Text = "0";
                GetRange();
            }


            // Runs on every path; with no bounds it just clears the grid.
            UpdateDataGrid();
        }
        
        /// <summary>
        /// Event happeded when click 'Cancel'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Event happeded when click 'OK'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // OK is refused while there are no classes; the warning is shown and the dialog stays
            // open because DialogResult is not set.
            if (Convert.ToInt32(this.lblNumberOfZones.Text) < 1)
            {
                MessageBoxGUI.Show(null, "Operation to colour assay field.", "You did not implement this operation.", "There are no qualified data.", null, MessageType.Warning);
                
                return;
            }

            

            // Setting DialogResult closes the modal dialog; the caller then reads
            // CurrentAssaySymbol.
            this.DialogResult = DialogResult.OK;

        }


        /// <summary>
        /// Name of the classifier used last in this dialog; empty until the classification dialog
        /// has been accepted once.
        /// </summary>
        string classifyMethodName = string.Empty;
        /// <summary>
        /// Opens the ArcGIS classification dialog on a histogram of the field, seeded with the
        /// current bounds, and on OK turns the chosen breaks into the new bounds.
        /// </summary>
        private void btnClassification_Click(object sender, EventArgs e)
        {
            //Create a Histogram.
            ITableHistogram tableHistogram = new TableHistogramClass();
            // The histogram reads the assay's field from the survey table named by CurrentTable.
            tableHistogram.Field = Ixritra.Geochemistry.Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace().GetAssayByName(this.CurrentElement,this.CurrentSurvey,this.CurrentTable).FieldName;
            ITable pTable = Dao.Workspace.DataSourceFactory.GetDataSourceWorkspace().GetSurveyITable(tablename);
            tableHistogram.Table = (ITable)pTable;

            IHistogram histogram = tableHistogram as IHistogram;
            object objValues = null;
            object objFreqs = null;
            // Limits the histogram to the range loaded by ChangedField.
            histogram.CustomMax = max;
            histogram.CustomMin = min;

            histogram.GetHistogram(out objValues, out objFreqs);

            //Create an IClassify coclass, see help on ranges of possible class types.
            IClassify classify = null;
            
            // The first click uses equal intervals; later clicks choose the classifier whose
            // method name was saved last time.
            if (string.IsNullOrEmpty(this.classifyMethodName))
            {
                classify = new EqualIntervalClass();
            }
            else
            {
                switch (this.classifyMethodName)
                {
                    
                    case ("Natural Breaks(Genks)"):
                        {
                            classify = new NaturalBreaksClass();
                            break;
                        }
                    case ("Equal Interval"):
                        {
                            classify = new EqualIntervalClass();
                            break;
                        }
                    case ("Defined Interval"):
                        {
                            classify = new DefinedIntervalClass();
                            break;
                        }
                    case ("Geometrical Interval"):
                        {
                            classify = new GeometricalIntervalClass();
                            break;
                        }
                    case ("Quantile"):
                        {
                            classify = new QuantileClass();
                            break;
                        }

                    case ("Standard Deviation"):
                        {
                            classify = new StandardDeviationClass();
                            break;
                        }

                    // Any name not listed also falls back to equal intervals.
                    default:
                        {
                            classify = new EqualIntervalClass();
                            break;
                        }
                }
            }
            //Set the Class breaks based on the histogram for the first time
            classify.SetHistogramData(objValues, objFreqs);
                        
            UID classUID = new UIDClass();
            classUID = (UID)classify.ClassID;

            // The dialog is given the classifier's class id, the histogram and the classifier's
            // own breaks, which the code below may replace.
            IClassificationDialog classDiag = new ClassificationDialogClass();
            classDiag.Classification = classUID;
            
            //Tell the ClassificationDialog about the histogram
            classDiag.SetHistogramData(histogram);
            classDiag.ClassBreaks = classify.ClassBreaks;

            // since classbreak dosent include the range and min and max assays are not included
            // in the assay classbreaks
            if (maxvallist.Count > 0)
            {
                // The dialog's breaks list the lower limit first and then each upper bound: min 0
                // with bounds 25 and 50 gives 0, 25, 50.
                double[] breaks = new double[maxvallist.Count + 1];
                // using the min of the assay set
                breaks[0] = min;
                for (int i = 0; i < maxvallist.Count; i++)
                {
                    breaks[i + 1] = maxvallist[i]; 
                }

                // now breaks have max, min, and classbreaks 
                classDiag.ClassBreaks = breaks;
            }
                        
            else if(this.max != this.min ) // no existing breaks, so split the range evenly into 5 classes
            {
                // With min 0 and max 10 this gives breaks 0, 2, 4, 6, 8, 10; the last one is set
                // to max directly.
                double incr = (this.max - this.min) / 5;
                double[] breaks = new double[6];
                for (int i = 0; i < 5; i++)
                {
                    breaks[i] = min + incr * i;
                }
                breaks[5] = max;
                classDiag.ClassBreaks = breaks;
            }
            //Handle of the form is needed
            if (classDiag.DoModal(this.Handle.ToInt32()) == true)
            {
                //Read the ClassBreaks chosen in the dialog
                object objBreaks = classDiag.ClassBreaks;
                
                string methodName = classify.MethodName;
                
                // The first break is the lower limit and is dropped, so breaks 0, 3, 7, 10 become
                // three classes with bounds 3, 7 and 10; one break or none leaves the classes
                // unchanged.
                double[] breaks = (double[])objBreaks;
                if (breaks != null && breaks.Length >1 )
                {
                    maxvallist.Clear();
                    // only need the break value without the lower and upper boundaries.
                    for (int i = 1; i < breaks.Length; i++)
                    {
                        maxvallist.Add(breaks[i]);
                    }

                    // The label must be updated before UpdateDataGrid, because that method reads
                    // the class count from it.
                    lblNumberOfZones.Text = maxvallist.Count.ToString();

                    UpdateDataGrid();

                }

                // Saves the method name of the classifier created above, so the next click starts
                // from the same classifier type.
                this.classifyMethodName = classify.MethodName;
            }
        }
        /// <summary>
        /// Replaces the whole ramp with the colours of the ramp chosen in ColorRampGUI; any
        /// per-class colour edits made before are lost.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            
           //Load Color Ramps from ArcGIS.
            ColorRampGUI colorgui = new ColorRampGUI(m_mxDoc);


            if (DialogResult.OK == colorgui.ShowDialog(this))
            {
                //Create an RGBColorRamp used to convert between Color and RGBColor.
                IColorRamp pColorRamp = colorgui.SelectedColorRamp;

                string selectedColorRampName = colorgui.SelectedColorRampName;

                List<Color> colorlist = new List<Color>();

                IEnumColors pEnumColor = pColorRamp.Colors;
                IColor pColor = pEnumColor.Next();
                while (pColor != null)
                {
                    // Each ramp colour is converted through an RGB colour to read its red, green
                    // and blue parts; the result is always fully opaque.
                    RgbColor col = new RgbColorClass();
                    col.RGB = pColor.RGB;
                    IRgbColor pRGBColor = col as IRgbColor;
                    colorlist.Add(Color.FromArgb(pRGBColor.Red, pRGBColor.Green,  pRGBColor.Blue));
                    pColor = pEnumColor.Next();
                }
                

                // An empty ramp leaves the current colours as they are.
                if (colorlist.Count > 0)
                {
                    this.colors = new Color[colorlist.Count];
                    colorlist.CopyTo(colors);

                    btnColor.Invalidate();
                    UpdateDataGrid();
                }
            }
        }
        #endregion
    }
}
