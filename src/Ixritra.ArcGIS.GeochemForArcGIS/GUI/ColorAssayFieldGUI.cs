/*
 * A dialog for choosing class maxima and colours for each assay field of a survey table, which it
 * saves as each assay's symbol. The working lists (maxvallist, dgvallist, currentColors,
 * currentColorRamp) hold only the field being shown. When the user switches fields or presses OK,
 * StoreChangedColorsToDictionaries copies edits into the changed* dictionaries keyed by field
 * name, and StoreColors then writes each stashed field with UpdateAssay. ChangedField fills the
 * working lists from that stash, or else from the assay's saved symbol, or else from percentile
 * defaults built by GetRange. The stateflag field stops the combo box and class count handlers
 * from reacting while code itself changes those controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.CartoUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;
using DialogResult = System.Windows.Forms.DialogResult;
using HelpForm = Ixritra.GX.Controls.HelpForm;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
	/// <summary>
	/// Assay coloring dialog. Provides UI for config assay coloring.
	/// </summary>
	public class ColorAssayFieldGUI : HelpForm
	{
		/// <summary>
		/// Index of the Max. Value column in each grid row, the second of the designer's Class,
		/// Max. Value, Colour columns; the stash step reads class maxima from it.
		/// </summary>
		private const int MaxValueCellIndex = 1;

		private Survey survey;
		/// <summary>
		/// Assays of the survey table, filled by LoadData; ChangedField searches it by name for a
		/// saved symbol, and StoreColors replaces entries by ID after saving so a revisited field
		/// shows what was saved.
		/// </summary>
		private List<Assay> assaylist = new List<Assay>();
		/// <summary>
		/// Maps the name shown in the combo box to the field name read from the table; its keys
		/// fill the combo box and its values are passed to GetAssayChannel, the histogram and the
		/// renderer.
		/// </summary>
		private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
		/// <summary>
		/// Analysis objects per displayed name, so a field's values are read from the table once
		/// and reused for max and min on later visits.
		/// </summary>
		private Dictionary<string, DataAnalysisObj> assaydaobjDict = new Dictionary<string, DataAnalysisObj>();
		/// <summary>
		/// Names of fields with stashed edits, in the order they were first stashed; StoreColors
		/// writes only these.
		/// </summary>
		private List<string> changedAssayFields = new List<string>();
		/// <summary>
		/// This and the next two dictionaries hold per-field copies of the colour array, the
		/// value-to-colour map and the class maxima, and StoreChangedColorsToDictionaries writes
		/// all three together.
		/// </summary>
		private Dictionary<string, System.Drawing.Color[]> changedAssayColorsDict = new Dictionary<string, System.Drawing.Color[]>();
		private Dictionary<string, SortedDictionary<double, System.Drawing.Color>> changedAssayColorRendDict = new Dictionary<string, SortedDictionary<double, System.Drawing.Color>>();
		private Dictionary<string, List<double>> changedAssayMaxValListDict = new Dictionary<string, List<double>>();
		
		private string tablename;
		private SystemObj systemObj;
		/// <summary>
		/// Upper bounds of the shown field's classes in row order; the grid is built from
		/// dgvallist, a copy, and cell validation updates both.
		/// </summary>
		private List<double> maxvallist = new List<double>();
		private List<double> dgvallist = new List<double>();
		
		/// <summary>
		/// Data range of the shown field; ChangedField zeroes both before reading, so a failed read
		/// leaves them at 0 and GetRange then returns false.
		/// </summary>
		private double max;
		private double min;
		/// <summary>
		/// Classifier name used to seed the classification dialog; GetRange sets Defined Interval
		/// or Equal Interval, and the dialog path replaces it with the classifier's own name.
		/// </summary>
		private string classifyMethodName = "Defined Interval";

		/// <summary>
		/// Set by Back, so the caller can tell Back from OK, since both close the dialog with
		/// DialogResult.OK.
		/// </summary>
		private bool isback;
		private string selectedAssayField = string.Empty;
		/// <summary>
		/// Colours used by the rows; each row takes the entry chosen by GetColorIndexFromRow, and
		/// after interpolation this array can be longer than the ramp.
		/// </summary>
		private System.Drawing.Color[] currentColors;
		/// <summary>
		/// Colours of the chosen ramp as picked, painted on btnColor and used as the source when
		/// currentColors is stretched to more classes.
		/// </summary>
		private System.Drawing.Color[] currentColorRamp;
		private IMxDocument m_mxDoc;

		/// <summary>
		/// False while code changes the combo box or class count label, so their change handlers do
		/// nothing; it starts false and is set true by ChangedField, UpdateView and the
		/// classification path.
		/// </summary>
		private bool stateflag;
		/// <summary>
		/// Set by any edit to colours, maxima, ramp or classes, and also when default classes are
		/// loaded; StoreChangedColorsToDictionaries stashes only when it is set and then clears it.
		/// </summary>
		private bool attributesChanged;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label20;
		private Ixritra.GX.Controls.PanelControl panelControl1;
		public Ixritra.GX.Controls.ButtonControl btnCancel;
		public Ixritra.GX.Controls.ButtonControl btnOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnDown;
		private Ixritra.GX.Controls.BetterComboBox cbField;
		private System.Windows.Forms.Label lblField;
		private System.Windows.Forms.Button btnUp;
		public Ixritra.GX.Controls.ButtonControl btnBack;
		private System.Windows.Forms.Button btnClassification;
		private System.Windows.Forms.Button btnColor;
		private Ixritra.GX.Controls.LabelControl lblNumberOfZones;
		private System.Windows.Forms.DataGridViewTextBoxColumn Zone;
		private System.Windows.Forms.DataGridViewTextBoxColumn maxvalue;
		private System.Windows.Forms.DataGridViewButtonColumn Colour;

		/// <summary>
		/// Initializes a new instance of the ColorAssayFieldGUI class.
		/// </summary>
		ColorAssayFieldGUI()
		{
			InitializeComponent();

			btnOK.Click += btnOK_Click;
			btnCancel.Click += btnCancel_Click;
			btnBack.Click += this.btnBack_Click;
			// Set while stateflag is still false, so lblNumberOfZones_TextChanged ignores this
			// change.
			lblNumberOfZones.Text = "6";
			currentColors = ConfigurationUtil.GetColors();
			currentColorRamp = ConfigurationUtil.GetColors();

			// Both controls are painted by hand from the colour arrays rather than drawing their
			// own content.
			btnColor.Paint += btnColor_Paint;
			dataGridView1.CellPainting += dataGridView1_CellPainting;
		}

		/// <summary>
		/// Initializes a new instance of the ColorAssayFieldGUI class.
		/// </summary>
		/// <param name="mxDoc">ArcGIS Document</param>
		/// <param name="survey">Current selected survey</param>
		/// <param name="tablename">Tablename of the survey</param>
		public ColorAssayFieldGUI(IMxDocument mxDoc, Survey survey, String tablename): this()
		{
			m_mxDoc = mxDoc;
			this.survey = survey;
			this.tablename = tablename;
		}

		/// <summary>
		/// Gets or sets the current selected Survey
		/// </summary>
		public Survey CurrentSurvey
		{
			get { return survey; }
			set { this.survey = value; }
		}

		/// <summary>
		/// Gets or sets the current selected Tablename
		/// </summary>
		public String CurrentTable
		{
			get { return this.tablename; }
			set { this.tablename = value; }
		}

		/// <summary>
		/// Gets or sets the available assay dataset.
		/// </summary>
		public Dictionary<string,string> AssaySet
		{
			get { return assayfielddict; }
			set
			{
				// Set assay dataset
				assayfielddict = value;
				// An empty set disables the field selector and OK, because there is nothing to
				// colour.
				if (assayfielddict.Count > 0)
				{
					cbField.Items.Clear();
					IDictionaryEnumerator e = assayfielddict.GetEnumerator();

					while (e.MoveNext())
					{
						string @field = e.Key.ToString();
						cbField.Items.Add(@field);
					}

					cbField.UpdateDropDownWidth();
					// This raises SelectedIndexChanged, which is ignored while stateflag is false,
					// so no field is loaded here; ChangedField does that.
					cbField.SelectedIndex = 0;
					lblField.Text = string.Format("{0} of {1}", cbField.SelectedIndex + 1,cbField.Items.Count);
					
					// For single assay field, assign a default value.
					selectedAssayField = cbField.SelectedItem.ToString();
				}
				else
				{
					cbField.Enabled = false;
					btnOK.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The current dialog is going back to previous dialog.
		/// </summary>
		public bool IsBack
		{
			get { return this.isback; }
		}

		/// <summary>
		/// Load Assay and related data.
		/// </summary>
		public void LoadData()
		{
			this.assaylist.Clear();

			IDataSourceWorkspace wk = DataSourceFactory.GetDataSourceWorkspace();
			// ChangedField looks saved symbols up in this list by name, so this must run before
			// the first ChangedField.
			this.assaylist = wk.GetSubAssayOfSurvey(survey, tablename);

			List<SystemObj> systemObjs = wk.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID);
			foreach (SystemObj sObj in systemObjs)
			{
				// The table name is matched without regard to case, and if several objects match,
				// the last one wins; UpdateFeatureLayerRender writes the chosen field into the
				// object kept here.
				if (sObj.Name.ToString().ToLower().Equals(tablename.ToLower()))
				{
					systemObj = sObj;
				}
			}
		}

		#region DataGridView Controller eventhandlers

		private void btnColor_Paint(object sender, PaintEventArgs e)
		{
			Button btn = (Button)sender;
			Rectangle rect = btn.ClientRectangle;

			// Shrinks the area by 3 pixels on each side so the button border stays visible around
			// the ramp.
			rect.Inflate(-3, -3);
			Graphics g = e.Graphics;
			SolidBrush solidbrush = null;
			// Update color rendering for Colorbox.
			LinearGradientBrush lgbrush = null;
			try
			{
				// A single colour is drawn flat; an empty ramp draws nothing.
				if (this.currentColorRamp.Length == 1)
				{
					solidbrush = new SolidBrush(this.currentColorRamp[0]);
					g.FillRectangle(solidbrush, rect);
				}
				else if (this.currentColorRamp.Length > 1)
				{
					lgbrush = new LinearGradientBrush(rect, this.currentColorRamp[0], this.currentColorRamp[this.currentColorRamp.Length - 1], LinearGradientMode.Horizontal);
					ColorBlend cblend = new ColorBlend();
					cblend.Colors = this.currentColorRamp;
					cblend.Positions = new float[this.currentColorRamp.Length];
					for (int i = 0; i < this.currentColorRamp.Length; i++)
					{
						// Spreads positions evenly from 0 to 1, since ColorBlend needs its first
						// and last positions to be 0 and 1; for 5 colours they are 0, 0.25, 0.5,
						// 0.75 and 1.
						cblend.Positions[i] = (float)((i * 1.0) / (this.currentColorRamp.Length - 1));
					}

					lgbrush.InterpolationColors = cblend;
					g.FillRectangle(lgbrush, rect);
				}
			}
			finally
			{
				if (solidbrush != null)
				{
					solidbrush.Dispose();
				}
				if (lgbrush != null)
				{
					lgbrush.Dispose();
				}
			}
		}

		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Header cells have index -1 and keep their default painting.
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewCell selectCell = dgv.CurrentCell;
				DataGridViewColumn dc = dataGridView1.Columns[e.ColumnIndex];

				if (dc.Name.ToLower().Equals("colour"))
				{
					// The colour is worked out from the row on every paint, so the cell follows
					// any change to currentColors or to the class count.
					int index = GetColorIndexFromRow(e.RowIndex, currentColors);
					System.Drawing.Color color = currentColors[index];
					Rectangle rectangle = e.CellBounds;

					Brush brush = null;
					try
					{
						brush = new SolidBrush(color);

						e.Graphics.FillRectangle(brush, rectangle);
						// Marks the cell as drawn, so the default empty button is not painted over
						// the fill.
						e.Handled = true;
					}
					finally
					{
						if (brush != null)
						{
							brush.Dispose();
						}
					}
				}
			}
		}

		// The class count shown on the form is used as the row count,
		// because it may be smaller than the number of colours.
		private int GetColorIndexFromRow(int row, System.Drawing.Color[] colors)
		{
			int classCount = Convert.ToInt32(lblNumberOfZones.Text);
			return GetColorIndexFromRow(classCount, row, colors);
		}

		private int GetColorIndexFromRow(int rowcount, int row, System.Drawing.Color[] colors)
		{
			int index;

			// More centralized schema.
			double percent = (2 * row + (double)1) / (2 * rowcount);
			// Each row takes the colour at the middle of its share of the array: with 6 rows and
			// 10 colours, row 0 gives floor(1/12*10)=0, row 2 gives floor(5/12*10)=4 and row 5
			// gives floor(11/12*10)=9. With fewer colours than rows, neighbouring rows share an
			// entry.
			index = (int)Math.Floor(percent * colors.Length);

			// Check bound.
			if (index < 0)
			{
				index = 0;
			}

			// The clamps keep the index inside the array for rows beyond the given count.
			if (index >= colors.Length)
			{
				index = colors.Length - 1;
			}
			return index;
		}

		private double GetFractionalColorIndexFromRow(int rowcount, int row, System.Drawing.Color[] colors)
		{
			// Maps the first row to ramp position 0 and the last row to the last colour, spacing
			// the rest evenly; with 4 rows and 3 colours, rows 0 to 3 give 0, 0.667, 1.333 and 2.
			double percent = (double)row / (rowcount - 1);
			double findex = (double)percent * (colors.Length - 1); // consider row idx 0 - (row count - 1)

			if (findex < 0.0)
			{
				findex = 0.0;
			}

			if (findex >= colors.Length)
			{
				findex = colors.Length - 1;
			}

			return findex;
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewCell selectCell = dgv.CurrentCell;

				DataGridViewColumn dc = dataGridView1.Columns[e.ColumnIndex];
				if (dc.Name.ToLower().Equals("colour"))
				{
					ColorDialog dlg = new ColorDialog();
					// Rows share an entry when there are fewer colours than rows, so a new choice
					// changes every such row; with 6 rows and 3 colours, rows 0 and 1 both use
					// entry 0.
					int index = GetColorIndexFromRow(e.RowIndex, currentColors);
					dlg.Color = currentColors[index];

					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						this.currentColors[index] = dlg.Color;
						btnColor.Invalidate();
						this.dataGridView1.Invalidate();
						attributesChanged = true;
					}
				}
				else if (IsMaxValueCell(dc))
				{
					// A click on the value cell only flags a change; the value itself is checked
					// in dataGridView1_CellValidating.
					attributesChanged = true;
				}
			}
		}

		#endregion

		private static bool IsMaxValueCell(DataGridViewColumn dc)
		{
			return dc.Name.ToLower().Equals("maxvalue");
		}

		#region ButtonClick eventhandlers

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Back also closes with OK, so IsBack is what tells the caller the user went back;
			// nothing is stashed or saved on this path.
			this.isback = true;
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.isback = false;
			this.DialogResult = DialogResult.Cancel;
        }
        
        /// <summary>
        /// Store current generated class ranges to survey geodatabase.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
		{
		    // The shown field's edits must be stashed first, because StoreColors writes only
		    // fields already listed in changedAssayFields.
		    this.StoreChangedColorsToDictionaries();
			this.StoreColors();

			this.isback = false;
			this.DialogResult = DialogResult.OK;
		}

		private void StoreChangedColorsToDictionaries()
		{
		    // Nothing is stashed unless an edit or a default load has set attributesChanged.
		    if (attributesChanged)
		    {
		        try
		        {
		            IDataSourceWorkspace wk = DataSourceFactory.GetDataSourceWorkspace();
					DataAnalysisObj daObj = this.assaydaobjDict[selectedAssayField];
					this.maxvallist.Clear();

					foreach (DataGridViewRow dr in dataGridView1.Rows)
		            {
		                // Reads the grid text, which UpdateDataGrid wrote with two decimals, so an
		                // unedited 3.14159 is stored as 3.14; rows whose text does not parse are
		                // skipped.
		                var cValue = dr.Cells[MaxValueCellIndex].Value as String;
		                double tmpVal;
		                if (double.TryParse(cValue, out tmpVal))
		                {
		                    this.maxvallist.Add(tmpVal);
		                }
		            }

		            SortedDictionary<double, System.Drawing.Color> colorRendSet = new SortedDictionary<double, System.Drawing.Color>();
		            for (int i = 0; i < this.maxvallist.Count; i++)
		            {
		                // The sorted map keeps one entry per value, so when maxima repeat, the
		                // first row's colour is kept.
		                if (!colorRendSet.ContainsKey(this.maxvallist[i]))
		                {
		                    // Uses the class count from the label, as the grid painting does, so
		                    // each stored colour is the one shown on that row.
		                    int index = GetColorIndexFromRow(i, currentColors);
		                    colorRendSet.Add(this.maxvallist[i], this.currentColors[index]);
		                }
		            }

                    // Only fields with at least one parseable maximum are stashed.
                    if (colorRendSet.Count > 0)
		            {
		                if (!changedAssayColorRendDict.ContainsKey(selectedAssayField))
		                {
		                    changedAssayColorRendDict.Add(selectedAssayField, colorRendSet);
		                }
		                else
		                {
		                    changedAssayColorRendDict[selectedAssayField] = colorRendSet;
		                }

		                System.Drawing.Color[] tmpColors = new System.Drawing.Color[this.currentColors.Length];
		                for (int i = 0; i < this.currentColors.Length; i++)
		                {
		                    tmpColors[i] = this.currentColors[i];
		                }
		                if (!changedAssayColorsDict.ContainsKey(selectedAssayField))
		                {
		                    changedAssayColorsDict.Add(selectedAssayField, tmpColors);
		                }
		                else
		                {
		                    changedAssayColorsDict[selectedAssayField] = tmpColors;
		                }

		                // A copy is stored because maxvallist is cleared and refilled on the next
		                // stash and on each field switch.
		                List<double> tmpList = new List<double>();
		                foreach (double d in this.maxvallist)
		                {
		                    double tmpD = d;
		                    tmpList.Add(tmpD);
		                }
		                if (!changedAssayMaxValListDict.ContainsKey(selectedAssayField))
		                {
		                    changedAssayMaxValListDict.Add(selectedAssayField, tmpList);
		                }
		                else
		                {
		                    changedAssayMaxValListDict[selectedAssayField] = tmpList;
		                }

		                if (!changedAssayFields.Contains(selectedAssayField))
		                {
		                    changedAssayFields.Add(selectedAssayField);
		                }
		            }
		        }
		        catch (Exception ex)
		        {
		            MessageBoxGUI.Show(
		                "Colour Assay Field", "Error storing assay colours.", "", "", ex.Message, MessageType.Error);
		        }

		        // Cleared even after an error, so a failed stash is not retried on the next
		        // switch.
		        attributesChanged = false;
		    }
		}

		private void StoreColors()
		{
			IDataSourceWorkspace wk = null;

            // Fields that were never stashed are not written, and their saved symbols stay as they
            // were.
            if (changedAssayFields.Count > 0)
			{
				try
				{
					wk = DataSourceFactory.GetDataSourceWorkspace();

					// All fields share one try block, so an exception stops the fields after it,
					// while those before it stay saved.
					foreach (string assayfield in changedAssayFields)
					{
						SortedDictionary<double, System.Drawing.Color> colorRendSet = changedAssayColorRendDict[assayfield];
						System.Drawing.Color[] colors = changedAssayColorsDict[assayfield];
						if (colorRendSet.Count > 0)
						{
							Assay a = wk.GetAssayByName(assayfield, survey, this.tablename);
							// Reads all values of the field's column to get its minimum, which is
							// passed to the symbol along with the value-to-colour map and the
							// colour array.
							List<double> cols = ((IGFAFeatureClass)DataSourceFactory.GetDataSourceWorkspace()).GetAssayChannel(tablename, a.FieldName);
							DataAnalysisObj assayDao = new DataAnalysisObj(cols);

							double assaymin = assayDao.GetMinimum();

							a.AssaySymbol = new AssaySymbol(string.Empty, colorRendSet, DistributionMethod.Linear, false, colors, assaymin);
							a.AssaySurvey = this.survey;

							wk.UpdateAssay(a);

							// Update assay list
							for (int idx = 0; idx < this.assaylist.Count; idx++)
							{
								if (this.assaylist[idx].ID == a.ID)
								{
									this.assaylist[idx] = a;
									break;
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBoxGUI.Show(
						"Colour Assay Field", "Error storing assay colours.", "", "", ex.Message, MessageType.Error);
				}
			}
		}

		#endregion

        private void UpdateView()
        {
            // Keeps the field and class count handlers quiet while the grid is rebuilt.
            stateflag = false;

            if (cbField.Items.Count > 0)
            {
                // Rebuilds rows from dgvallist only; class bounds are not recomputed here.
                this.UpdateDataGrid();
            }

            stateflag = true;
        }

		private bool GetRange()
		{
			DataAnalysisObj daObj = null;
			// Analysis objects are kept per displayed name, so the column is read from the table
			// only the first time a field is used.
			if (this.assaydaobjDict.ContainsKey(this.selectedAssayField))
			{
				daObj = this.assaydaobjDict[this.selectedAssayField];
			}
			else
			{
				IDataSourceWorkspace wk = DataSourceFactory.GetDataSourceWorkspace();
				if (this.assayfielddict.ContainsKey(this.selectedAssayField))
				{
					List<double> cols = ((IGFAFeatureClass)wk).GetAssayChannel(tablename, this.assayfielddict[this.selectedAssayField]);
					daObj = new DataAnalysisObj(cols);
					this.assaydaobjDict.Add(this.selectedAssayField, daObj);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Unable to locate the field " + this.selectedAssayField + " among the known assay fields.");
					return false;
				}
			}
			this.maxvallist.Clear();

			try
			{
				max = daObj.GetMaximum();
				min = daObj.GetMinimum();
			}
			catch (Exception)
			{
				// Outside testing mode a failed read is ignored and max and min keep their earlier
				// values; after ChangedField both are 0, so the check below returns false.
				if (ISys.bTestingSystemMode()) throw;
			}

			if (max <= min)
			{
				// one unique value, zero ranges - no meaningful classification
				return false;
			}

			 // A count of zero means the field has no classes yet, which ChangedField sets for a
			 // field with no stashed or saved classes; that case builds classes from cumulative
			 // percentages, and any other count splits the range evenly.
			 int maxNumOfClasses = Convert.ToInt32(lblNumberOfZones.Text);
			if (maxNumOfClasses == 0)
			{
				var defaultranges = new double[] {
					50, 75, 87, 93, 98, 100
				};

				int maxClassCount = defaultranges.Length;
				List<double> classranges = new List<double>();
				for (int i = 0; i < maxClassCount; i++)
				{
					classranges.Add(defaultranges[i]);
				}
				// Turns the cumulative percentages 50 to 100 into data values; max and min are
				// passed by reference, so the call can change them.
				double[] vals = daObj.GetValuesFromCumulativePercents(classranges, ref max, ref min);

				// Rounds min down to two decimals and, when min already sits on that grid, steps a
				// further 0.01 lower (or to -1 at zero), so a percentile value equal to min still
				// counts as a class; 3.456 gives 3.45, 3.45 gives 3.44, and 0 gives -1.
				double correctedminval = 0.01 * Math.Floor(100 * min);
				if (correctedminval == min)
				{
					if (correctedminval == 0.0)
					{
						correctedminval = -1.0;
					}
					else
					{
						correctedminval -= 0.01;
					}
				}

				double minval = correctedminval;
				maxNumOfClasses = 0;
				// Keeps only values above the last kept one, so repeated percentiles merge; values
				// 1, 2, 2, 5, 5, 9 give maxima 1, 2, 5, 9 and a count of 4.
				for (int i = 0; i < classranges.Count; i++)
				{
					if (vals[i] > minval)
					{
						maxvallist.Add(vals[i]);
						minval = vals[i];
						maxNumOfClasses++;
					}
				}
				// Reached only from ChangedField, with stateflag false, so this label change does
				// not rebuild the grid early.
				lblNumberOfZones.Text = maxNumOfClasses.ToString();
				classifyMethodName = "Defined Interval";
			}
			else
			{
				// Equal widths: min 0, max 12 and 6 classes give maxima 2, 4, 6, 8, 10 and 12.
				double intervaldifference = (max - min) / maxNumOfClasses;
				for (int i = 0; i < maxNumOfClasses; i++)
				{
					maxvallist.Add(min + (intervaldifference * (1 + i)));
				}
				classifyMethodName = "Equal Interval";
			}
			
			// Grid rows come from dgvallist, so it gets its own copy of the maxima.
			this.dgvallist.Clear();
			foreach (double d in this.maxvallist)
			{
				double tmpD = d;
				this.dgvallist.Add(tmpD);
			}

			return true;
		}
        
        /// <summary>
        /// Updates the class range and update the view.
        /// </summary>
        /// <returns>True if there is a valid range, else False</returns>
        private bool UpdateDataGrid()
        {
            //// Update view
            dataGridView1.Rows.Clear();

            // With no colours or no maxima the grid stays empty and the method returns false.
            if (this.currentColors == null || this.currentColors.Length == 0 || this.maxvallist.Count == 0)
            {
                return false;
            }

            //// update values
            for (int i = 0; i < dgvallist.Count; i++)
            {
                // Each row shows its 1-based class number and its maximum with two decimals; the
                // colour cell is an empty button that dataGridView1_CellPainting fills.
                DataGridViewRow dr = new DataGridViewRow();
                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                cell0.Value = (i + 1).ToString();
                dr.Cells.Add(cell0);

                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                cell1.Value = dgvallist[i].ToString("F2");
                dr.Cells.Add(cell1);

                DataGridViewButtonCell cell2 = new DataGridViewButtonCell();
                dr.Cells.Add(cell2);

                dataGridView1.Rows.Add(dr);
            }

            dataGridView1.Refresh();
            return true;
        }

		#region constrols eventhandler

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if (this.cbField.Items.Count > 0)
			{
				if (this.cbField.SelectedIndex < this.cbField.Items.Count - 1)
				{
					// Changing SelectedIndex raises SelectedIndexChanged, which runs ChangedField
					// itself when stateflag is true; the explicit call below runs in either case.
					this.cbField.SelectedIndex++;
					int index=this.cbField.SelectedIndex+1;
					this.lblField.Text = string.Format("{0} of {1}", index.ToString(), this.cbField.Items.Count.ToString());

					// Fire eventhandler.
					this.ChangedField();
				}
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if (this.cbField.Items.Count > 0)
			{
				if (this.cbField.SelectedIndex > 0)
				{
					// As in btnDown_Click, this index change also raises SelectedIndexChanged.
					this.cbField.SelectedIndex--;

					int index = this.cbField.SelectedIndex + 1;
					this.lblField.Text = string.Format("{0} of {1}", index.ToString(), this.cbField.Items.Count.ToString());

					// Fire eventhandler.
					this.ChangedField();
				}
			}
		}

		private void cbField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while stateflag is false, for example while AssaySet fills the box.
			if (!stateflag)
            {
                return;
            }
			int index = this.cbField.SelectedIndex + 1;
			this.lblField.Text = string.Format("{0} of {1}", index.ToString(), this.cbField.Items.Count.ToString());

			// Fire eventhandler.
			this.ChangedField();
		}

		/// <summary>
		/// Assign active assay field and reload assay/color/max value list.
		/// </summary>
		public void ChangedField()
		{
			// Stops the label and selection handlers from re-entering this method while it
			// rewrites those controls.
			stateflag = false;
			// Commit previous changes before switching.
			this.StoreChangedColorsToDictionaries();

			if (this.cbField.Items.Count > 0)
			{
				this.dgvallist.Clear();
				this.max = this.min = 0.0;
				// From here on, selectedAssayField names the new field; the stash above used the
				// old name, which is why it has to run first.
				this.selectedAssayField = this.cbField.SelectedItem.ToString();

				DataAnalysisObj daObj = null;
				if (this.assaydaobjDict.ContainsKey(this.selectedAssayField))
				{
					daObj = this.assaydaobjDict[this.selectedAssayField];
				}
				else
				{
					IDataSourceWorkspace wk = DataSourceFactory.GetDataSourceWorkspace();

					// Combo box items are the keys of assayfielddict, so this lookup finds the
					// selected field.
					List<double> cols = ((IGFAFeatureClass)wk).GetAssayChannel(tablename, this.assayfielddict[this.selectedAssayField]);
					daObj = new DataAnalysisObj(cols);
					this.assaydaobjDict.Add(this.selectedAssayField, daObj);
				}

				try
				{
					this.max = daObj.GetMaximum();
					this.min = daObj.GetMinimum();
				}
				catch (Exception)
				{
					if (ISys.bTestingSystemMode())
					{
						throw;
					}
				}

				Assay a = null;
				foreach (Assay tmpA in this.assaylist)
				{
					if (tmpA.Name.Equals(this.selectedAssayField))
					{
						a = tmpA;
						break;
					}
				}
				AssaySymbol assaysymbol = null;
				// Class maxima come from the stash first, then from the assay's saved symbol, and
				// otherwise there are none; the colours below follow the same order.
				if (this.changedAssayMaxValListDict.ContainsKey(this.selectedAssayField))
				{
					// A copy of the stored list is used, so clearing or refilling maxvallist for
					// another field leaves the stored list as it was.
					this.maxvallist = new List<double>(this.changedAssayMaxValListDict[this.selectedAssayField]);
				}
				else if ((a.AssaySymbol != null))
				{
					assaysymbol = a.AssaySymbol;
					this.maxvallist = new List<double>(assaysymbol.ColorRenderSet.Keys);
				}
				else
				{
					this.maxvallist.Clear();
				}

				// Update Color Count.
				this.lblNumberOfZones.Text = this.maxvallist.Count.ToString();

				// dgvallist was cleared above, so it now mirrors maxvallist.
				foreach (double d in this.maxvallist)
				{
					double tmpD = d;
					this.dgvallist.Add(tmpD);
				}

				if ((this.changedAssayColorsDict.ContainsKey(this.selectedAssayField)))
				{
					this.currentColors = this.changedAssayColorsDict[this.selectedAssayField];
					this.currentColorRamp = new System.Drawing.Color[this.currentColors.Length];
					this.currentColors.CopyTo(this.currentColorRamp, 0);
				}
				else if ((a.AssaySymbol != null))
				{
					// A saved symbol gives one colour per class, taken from its value-to-colour
					// map, and the ramp gets the same colours.
					List<System.Drawing.Color> tmpList = new List<System.Drawing.Color>(assaysymbol.ColorRenderSet.Values);
					this.currentColors = new System.Drawing.Color[tmpList.Count];
					this.currentColorRamp = new System.Drawing.Color[tmpList.Count];
					tmpList.CopyTo(this.currentColors);
					tmpList.CopyTo(this.currentColorRamp);
				}
				else
				{
					// A new field gets default colours and percentile classes, because the label
					// is now 0, which selects that branch in GetRange; the flag makes these
					// defaults stashed and saved even if the user edits nothing.
					this.attributesChanged = true;
					this.currentColors = ConfigurationUtil.GetColors();
					this.currentColorRamp = ConfigurationUtil.GetColors();

					GetRange();
				}

				this.btnColor.Invalidate();
				this.UpdateDataGrid();
			}
			stateflag = true;
		}

		private void btnClassification_Click(object sender, EventArgs e)
		{
			ITableHistogram tableHistogram = new TableHistogramClass();
			// Builds a histogram of the selected field over the whole survey table, limited to the
			// cached max and min.
			tableHistogram.Field = this.assayfielddict[this.cbField.SelectedItem.ToString()];
			ITable table = DataSourceFactory.GetDataSourceWorkspace().GetSurveyITable(tablename);
			tableHistogram.Table = table;

			IHistogram histogram = tableHistogram as IHistogram;
			object dataMax = null;
			object dataMin = null;
			histogram.CustomMax = this.max;
			histogram.CustomMin = this.min;


			histogram.GetHistogram(out dataMax, out dataMin);

			IClassify classify = null;
			// The method name picks the classifier whose breaks seed the dialog; unknown names
			// fall back to equal intervals.
			if (String.IsNullOrEmpty(classifyMethodName))
			{
				classify = new EqualIntervalClass();
			}
			else
			{
				switch (classifyMethodName)
				{
					case "Natural Breaks(Genks)":
						classify = new NaturalBreaksClass();
						break;
					case "Equal Interval":
						classify = new EqualIntervalClass();
						break;
					case "Defined Interval":
						classify = new DefinedIntervalClass();
						break;
					case "Geometrical Interval":
						classify = new GeometricalIntervalClass();
						break;
					case "Quantile":
						classify = new QuantileClass();
						break;
					case "Standard Deviation":
						classify = new StandardDeviationClass();
						break;
					default:
						classify = new EqualIntervalClass();
						break;
				}
			}

			classify.SetHistogramData(dataMax, dataMin);
			UID classificationID = new UIDClass();
			classificationID = classify.ClassID;

			IClassificationDialog dlg = new ClassificationDialogClass();
			dlg.Classification = classificationID;
			dlg.SetHistogramData(histogram);
			dlg.ClassBreaks = classify.ClassBreaks;
			// Current classes replace the seed: the breaks are min followed by each maximum, so n
			// maxima give n+1 breaks.
			if ((this.maxvallist.Count > 0))
			{
				double[] pcpBreaks = new double[(this.maxvallist.Count + 1)];
				pcpBreaks[0] = this.min;
				for (int i = 0; (i < this.maxvallist.Count);i++ )
				{
					pcpBreaks[(i + 1)] = this.maxvallist[i];
				}
				
				dlg.ClassBreaks = pcpBreaks;
			}
			else if (max != min)
			{
				// With no classes, five equal intervals are offered; min 0 and max 10 give 0, 2,
				// 4, 6, 8 and 10.
				double interval = (max - min) / 5.0;
				var cb = new double[6];
				for (int i = 0; i < 5; i++)
				{
					cb[i] = min + interval * i;
				}
				cb[5] = max;
				dlg.ClassBreaks = cb;
			}

			if (dlg.DoModal(this.Handle.ToInt32()))
			{
				this.attributesChanged = true;
				object breaks = dlg.ClassBreaks;
				string methodName = classify.MethodName;

				double[] doubleBreaks = (double[])breaks;
				if (doubleBreaks != null)
				{
					// The first break is the lower bound, so only the breaks after it become class
					// maxima; a single break changes nothing.
					if (doubleBreaks.Length > 1)
					{
						this.maxvallist.Clear();
						this.dgvallist.Clear();

						for (int i = 1; i < doubleBreaks.Length; i++)
						{
							this.maxvallist.Add(doubleBreaks[i]);
						}
						foreach (double d in this.maxvallist)
						{
							double tmpD = d;
							this.dgvallist.Add(tmpD);
						}

						// The label is changed with stateflag false so UpdateView does not run,
						// and the grid is rebuilt once below.
						this.stateflag = false;
						// When there are more classes than colours, the row colours are stretched
						// along the ramp so each class can have its own colour.
						if (this.maxvallist.Count > this.currentColors.Length)
						{
							this.InterpolateColorsToRows(this.maxvallist.Count);
						}
						this.lblNumberOfZones.Text = this.maxvallist.Count.ToString();
						this.stateflag = true;
						this.UpdateDataGrid();
					}
				}
				this.classifyMethodName = classify.MethodName;
			}
		}

        /// <summary>
        /// Replaces currentColors with rowcount colours spread along currentColorRamp, blending the
        /// two nearest ramp colours; the ramp is left unchanged, so it stays the source for later
        /// stretching.
        /// </summary>
        private void InterpolateColorsToRows(int rowcount)
        {
            var cs = new List<System.Drawing.Color>();

            for (int i = 0; i < rowcount; i++)
            {
                double icolors = GetFractionalColorIndexFromRow(rowcount, i, this.currentColorRamp);
                if (icolors <= 0.0)
                {
                    cs.Add(this.currentColorRamp[0]);
                }
                else if (icolors >= (this.currentColorRamp.Length - 1))
                {
                    cs.Add(this.currentColorRamp[this.currentColorRamp.Length - 1]);
                }
                else
                {
                    int icol1 = (int)Math.Floor(icolors);
                    int icol2 = (int)Math.Ceiling(icolors);
                    System.Drawing.Color col1 = this.currentColorRamp[icol1];
                    System.Drawing.Color col2 = this.currentColorRamp[icol2];
                    // Blends each RGB channel linearly and truncates; position 0.667 between red 0
                    // and red 255 gives 0 + (int)170.1 = 170, and the three-argument FromArgb
                    // makes the colour opaque.
                    double fac2 = icolors - icol1;

                    // interpolate
                    System.Drawing.Color c = System.Drawing.Color.FromArgb(col1.R + (int)(fac2 * (col2.R - col1.R)), col1.G + (int)(fac2 * (col2.G - col1.G)), col1.B + (int)(fac2 * (col2.B - col1.B)));

                    cs.Add(c);
                }
            }

            this.currentColors = new System.Drawing.Color[rowcount];
            cs.CopyTo(this.currentColors);
        }

		private void btnColor_Click(object sender, EventArgs e)
		{
			// Modal dialog used here, otherwise the form loses focus after color selection.
			ColorRampGUI colorrampGUI = new ColorRampGUI(m_mxDoc);
			if (DialogResult.OK == colorrampGUI.ShowDialog(this))
			{
				// The change flag is set as soon as the dialog returns OK, even when the ramp has
				// no colours.
				this.attributesChanged = true;
				IColorRamp colorRamp = colorrampGUI.SelectedColorRamp;
				string colorRampName = colorrampGUI.SelectedColorRampName;

				List<System.Drawing.Color> tmpColors = new List<System.Drawing.Color>();
				IEnumColors enumColors = colorRamp.Colors;
				// Each ramp colour is passed through an RgbColor so its red, green and blue parts
				// can be read.
				IColor color = enumColors.Next();
				while ((color != null))
				{
					RgbColor rgbColor = new RgbColorClass();
					rgbColor.RGB = color.RGB;
					IRgbColor iRgbColor = rgbColor as IRgbColor;

					tmpColors.Add(System.Drawing.Color.FromArgb(iRgbColor.Red, iRgbColor.Green, iRgbColor.Blue));
					color = enumColors.Next();
				}

				if (tmpColors.Count > 0)
				{
					// Update both currentColors and currentColorRamp.
					this.currentColors = new System.Drawing.Color[tmpColors.Count];
					this.currentColorRamp = new System.Drawing.Color[tmpColors.Count];
					tmpColors.CopyTo(this.currentColors);
					tmpColors.CopyTo(this.currentColorRamp);

					// Same stretching as after classification, so each class keeps a distinct
					// colour.
					if (this.maxvallist.Count > this.currentColors.Length)
					{
						this.InterpolateColorsToRows(this.maxvallist.Count);
					}

					this.btnColor.Invalidate();
					this.UpdateDataGrid();
				}
			}
		}



		private void lblNumberOfZones_TextChanged(object sender, EventArgs e)
		{
			// Ignored while stateflag is false, so code that sets the label can rebuild the grid
			// itself.
			if ((!stateflag))
            {
                return;
            }

			this.UpdateView();
		}


		#endregion

		/// <summary>
		/// Update map document colorrendering by current assay field and colorramp setting.
		/// </summary>
		private void UpdateFeatureLayerRender()
		{
			// Writes the selected field's table name into the survey's system object; then, if the
			// table has a layer in the map, it asks before replacing that layer's renderer with
			// class breaks built from the grid values.
			if (systemObj != null)
			{
				systemObj.Value = assayfielddict[cbField.SelectedItem.ToString()];
				DataSourceFactory.GetDataSourceWorkspace().UpdateSystemObj(systemObj);

				if (DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
				{
					IFeatureLayer fLayer = ConfigurationUtil.FindIFeatureLayer(m_mxDoc, tablename,
																			   (IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
					if (fLayer != null)
					{
						maxvallist.Clear();

						foreach (double d in dgvallist)
						{
							double tmpD = d;
							maxvallist.Add(tmpD);
						}
						var renderSet = new SortedDictionary<double, System.Drawing.Color>();
						for (int i = 0; i < maxvallist.Count; i++)
						{
							if (!renderSet.ContainsKey(maxvallist[i]))
							{
								// The colour index i*length/count uses integer division, so 10
								// colours and 4 classes give entries 0, 2, 5 and 7.
								renderSet.Add(maxvallist[i], currentColors[i * currentColors.Length / maxvallist.Count]);
							}
						}


						if ((renderSet.Count > 0) && (DialogResult.OK == MessageBox.Show("Do you want to refresh map with selected assay field?", "Colour Assay Field",
																						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)))
						{
							AssaySymbol assaysymbol = new AssaySymbol(string.Empty, renderSet, DistributionMethod.Linear, false, this.currentColors, this.min);
							IGeoFeatureLayer gFLayer = fLayer as IGeoFeatureLayer;
							IClassBreaksRenderer clsRender = new ClassBreaksRendererClass();
							clsRender.Field = assayfielddict[cbField.SelectedItem.ToString()];
							// Breaks start at the minimum, and each label runs from the previous
							// break to this one, with two decimals.
							clsRender.MinimumBreak = assaysymbol.MinValue;
							clsRender.BreakCount = assaysymbol.ColorRenderSet.Count;

							// add colors and labels
							double lastbreak = assaysymbol.MinValue;
							int i = 0;
							IDictionaryEnumerator etr = assaysymbol.ColorRenderSet.GetEnumerator();
							while (etr.MoveNext())
							{
								double currentbreak = (double)etr.Key;
								System.Drawing.Color rendercolor = (System.Drawing.Color)etr.Value;

								clsRender.set_Break(i, currentbreak);
								clsRender.set_Label(i, lastbreak.ToString("F2") + " - " + currentbreak.ToString("F2"));

								SimpleMarkerSymbol symbol = new SimpleMarkerSymbolClass();
								// Each class is drawn as a 4-point circle in its colour.
								symbol.Size = 4;
								symbol.Style = ESRI.ArcGIS.Display.esriSimpleMarkerStyle.esriSMSCircle;
								RgbColor rbgcolor = new RgbColorClass();
								rbgcolor.Red = rendercolor.R;
								rbgcolor.Green = rendercolor.G;
								rbgcolor.Blue = rendercolor.B;

								symbol.Color = rbgcolor;

								clsRender.set_Symbol(i, symbol as ISymbol);

								// update lastbreak
								lastbreak = currentbreak;
								i++;
							}

							gFLayer.Renderer = clsRender as ESRI.ArcGIS.Carto.IFeatureRenderer;

							// Refreshes the table of contents and the active view so the new
							// renderer appears.
							m_mxDoc.UpdateContents();
							m_mxDoc.ActivatedView.Refresh();
						}
					}
				}
			}
		}



		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewCell selectCell = dgv.CurrentCell;
				
				DataGridViewColumn dc = dataGridView1.Columns[e.ColumnIndex];
				if (IsMaxValueCell(dc))
				{
					// Flags the edit so it is stashed on the next field switch or on OK.
					attributesChanged = true;
				}
			}
		}

		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex > -1 && e.ColumnIndex > -1)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewCell selectCell = dgv.CurrentCell;
				DataGridViewColumn dc = dataGridView1.Columns[e.ColumnIndex];
				if (IsMaxValueCell(dc))
				{
					DataGridViewTextBoxCell tcell = (DataGridViewTextBoxCell)dgv.CurrentCell;
					if (tcell != null)
					{
						dataGridView1.Rows[e.RowIndex].ErrorText =
							string.Empty;

						// Validate is an double and within bound.
						try
						{
							double newVal = Convert.ToDouble(e.FormattedValue.ToString());
							// Rows before the last must stay strictly between the previous maximum
							// (min for row 0) and the next one; with maxima 2, 4, 6, row 1 accepts
							// only values above 2 and below 6.
							if (e.RowIndex >= 0 && e.RowIndex < maxvallist.Count - 1)
							{
								double multi = min;
								if (e.RowIndex > 0)
								{
									multi = maxvallist[e.RowIndex - 1];
								}

								if (!(newVal > multi && newVal < maxvallist[e.RowIndex + 1]))
								{
									e.Cancel = true;
									dataGridView1.Rows[e.RowIndex].ErrorText = "the value is out of bound.";
									dgv.CancelEdit();
									return;
								}
							}

							// Every row, the last included, must lie within the field's min and
							// max.
							if (newVal < min || newVal > max)
							{
								e.Cancel = true;
								dataGridView1.Rows[e.RowIndex].ErrorText = "the value is out of bound.";
								dgv.CancelEdit();
								return;
							}

							// dgvallist is updated as well, so a grid rebuilt from it (a new colour
							// ramp) keeps the edit. The grid text is what
							// StoreChangedColorsToDictionaries reads.
							maxvallist[e.RowIndex] = newVal;
							dgvallist[e.RowIndex] = newVal;
						}
						catch
						{
							// A value that does not parse as a number is rejected in the same way.
							e.Cancel = true;
							dataGridView1.Rows[e.RowIndex].ErrorText ="the value is out of bound.";
						}

					}
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout: the grid columns are added in the order Class, Max. Value, Colour,
		/// named Zone, maxvalue and Colour, which the handlers match in lower case; OK and Cancel
		/// are the form's Accept and Cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
			this.btnBack = new Ixritra.GX.Controls.ButtonControl();
			this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblField = new System.Windows.Forms.Label();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.cbField = new Ixritra.GX.Controls.BetterComboBox();
			this.btnClassification = new System.Windows.Forms.Button();
			this.btnColor = new System.Windows.Forms.Button();
			this.lblNumberOfZones = new Ixritra.GX.Controls.LabelControl();
			this.Zone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.maxvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colour = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Zone,
			this.maxvalue,
			this.Colour});
			this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.dataGridView1.Location = new System.Drawing.Point(15, 151);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Size = new System.Drawing.Size(300, 166);
			this.dataGridView1.TabIndex = 6;
			this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
			this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Colour ramp:";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(12, 127);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(102, 13);
			this.label20.TabIndex = 4;
			this.label20.Text = "Numbers of classes:";
			// 
			// panelControl1
			// 
			this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl1.Controls.Add(this.btnBack);
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Location = new System.Drawing.Point(-2, 325);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(336, 47);
			this.panelControl1.TabIndex = 7;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.Location = new System.Drawing.Point(83, 12);
			this.btnBack.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnBack.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnBack.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnBack.Name = "btnBack";
			this.btnBack.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnBack.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "Back";
			this.btnBack.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(241, 12);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Location = new System.Drawing.Point(162, 12);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblField);
			this.groupBox1.Controls.Add(this.btnUp);
			this.groupBox1.Controls.Add(this.btnDown);
			this.groupBox1.Controls.Add(this.cbField);
			this.groupBox1.Location = new System.Drawing.Point(15, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(299, 51);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Assay Field";
			// 
			// lblField
			// 
			this.lblField.Location = new System.Drawing.Point(174, 17);
			this.lblField.Margin = new System.Windows.Forms.Padding(0);
			this.lblField.Name = "lblField";
			this.lblField.Size = new System.Drawing.Size(50, 21);
			this.lblField.TabIndex = 2;
			this.lblField.Text = "1 of 25";
			this.lblField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnUp
			// 
			this.btnUp.AutoSize = true;
			this.btnUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnUp.FlatAppearance.BorderSize = 0;
			this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
			this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUp.Image = global::Ixritra.Geochemistry.Properties.Resources.Up_Button;
			this.btnUp.Location = new System.Drawing.Point(224, 11);
			this.btnUp.Margin = new System.Windows.Forms.Padding(0);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(34, 34);
			this.btnUp.TabIndex = 3;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.AutoSize = true;
			this.btnDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnDown.FlatAppearance.BorderSize = 0;
			this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
			this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDown.Image = global::Ixritra.Geochemistry.Properties.Resources.Down_Button;
			this.btnDown.Location = new System.Drawing.Point(138, 9);
			this.btnDown.Margin = new System.Windows.Forms.Padding(0);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(36, 36);
			this.btnDown.TabIndex = 1;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// cbField
			// 
			this.cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbField.FormattingEnabled = true;
			this.cbField.Location = new System.Drawing.Point(6, 19);
			this.cbField.Name = "cbField";
			this.cbField.Size = new System.Drawing.Size(100, 21);
			this.cbField.TabIndex = 0;
			this.cbField.SelectedIndexChanged += new System.EventHandler(this.cbField_SelectedIndexChanged);
			// 
			// btnClassification
			// 
			this.btnClassification.Location = new System.Drawing.Point(115, 98);
			this.btnClassification.Name = "btnClassification";
			this.btnClassification.Size = new System.Drawing.Size(200, 23);
			this.btnClassification.TabIndex = 3;
			this.btnClassification.Text = "Classification";
			this.btnClassification.UseVisualStyleBackColor = true;
			this.btnClassification.Click += new System.EventHandler(this.btnClassification_Click);
			// 
			// btnColor
			// 
			this.btnColor.BackColor = System.Drawing.Color.White;
			this.btnColor.Location = new System.Drawing.Point(115, 70);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(200, 23);
			this.btnColor.TabIndex = 2;
			this.btnColor.UseVisualStyleBackColor = false;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// lblNumberOfZones
			// 
			this.lblNumberOfZones.Location = new System.Drawing.Point(117, 126);
			this.lblNumberOfZones.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblNumberOfZones.Name = "lblNumberOfZones";
			this.lblNumberOfZones.Size = new System.Drawing.Size(13, 13);
			this.lblNumberOfZones.TabIndex = 5;
			this.lblNumberOfZones.Text = "0";
			this.lblNumberOfZones.TextChanged += new System.EventHandler(this.lblNumberOfZones_TextChanged);
			// 
			// Zone
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Zone.DefaultCellStyle = dataGridViewCellStyle3;
			this.Zone.HeaderText = "Class";
			this.Zone.Name = "Zone";
			this.Zone.ReadOnly = true;
			this.Zone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// maxvalue
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.maxvalue.DefaultCellStyle = dataGridViewCellStyle4;
			this.maxvalue.HeaderText = "Max. Value";
			this.maxvalue.Name = "maxvalue";
			this.maxvalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Colour
			// 
			this.Colour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Colour.HeaderText = "Colour";
			this.Colour.Name = "Colour";
			this.Colour.ReadOnly = true;
			this.Colour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColorAssayFieldGUI
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 372);
			this.Controls.Add(this.lblNumberOfZones);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnClassification);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.panelControl1);
			this.HelpTopicID = "geogxnet.gfa_color_assay";
			this.MaximumSize = new System.Drawing.Size(340, 400);
			this.MinimumSize = new System.Drawing.Size(340, 400);
			this.Name = "ColorAssayFieldGUI";
			this.ShowIcon = false;
			this.Text = "Set Assay Colours (Individually)";
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
