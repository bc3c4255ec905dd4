/*
 * Provides a search panel with a keyword box and four boxes for a longitude/latitude area of
 * interest. The keyword box shows placeholder text as its real Text value: the focus handlers swap
 * it in and out, and SearchText maps it back to an empty string. Pressing the apply button
 * validates the four extents and raises aoiHasChanged only when every check passes. SetAoi fills
 * the boxes from outside and disables the apply button, which any key press in those boxes enables
 * again. PopulateSearchHistory must run before AddCurrentSearchToHistory, because it creates the
 * history collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker
{
	[Translation("core", "GX/Seeker")]
	public class SearchControl : TranslateUserControl
	{
		/// <summary>
		/// These translated messages are filled in the constructor through base._ before
		/// InitializeComponent runs.
		/// </summary>
		private readonly string SEARCHBOX_INSTRUCTION_TEXT;
		private readonly string LONG_ERROR;
		private readonly string MIN_LONG_ERROR;
		private readonly string MAX_LONG_ERROR;
		private readonly string LAT_ERROR;
		private readonly string MIN_LAT_ERROR;
		private readonly string MAX_LAT_ERROR;
		private readonly string SAME_ERROR;

		/// <summary>
		/// Stays null until PopulateSearchHistory creates it.
		/// </summary>
		private AutoCompleteStringCollection textSearchHistory;

		private IContainer components;
		private TextBox searchBox;
		private Panel pLine;
		private LabelControl labelControlMinLong;
		private LabelControl labelControlMaxLat;
		private LabelControl labelControlMinLat;
		private LabelControl labelControlMaxLong;
		private GroupBoxControl groupBoxAreaOfInterest;
		private ButtonControl buttonControlApplyArea;
		internal ErrorProvider errorProvider;
		private Label labelAreaOfInterest;
		private Button buttonSearch;
		private TextBox textBoxMinLong;
		private TextBox textBoxMaxLong;
		private TextBox textBoxMaxLat;
		private TextBox textBoxMinLat;
		private Label labelFullTextSearch;

		/// <summary>
		/// The arguments carry longitude as X and latitude as Y.
		/// </summary>
		public event EventHandler<ExtentsChangedArgs> aoiHasChanged;

		/// <summary>
		/// Carries no text; handlers read SearchText to get the keyword.
		/// </summary>
		public event EventHandler<EventArgs> searchText;

		public SearchControl()
		{
			SEARCHBOX_INSTRUCTION_TEXT = base._("-Search by keyword-");
			LONG_ERROR = base._("Must be a number between -180 and 180");
			MIN_LONG_ERROR = base._("Cannot be greater than maximum longitude");
			MAX_LONG_ERROR = base._("Cannot be less than minimum longitude");
			LAT_ERROR = base._("Must be a number between -90 and 90");
			MIN_LAT_ERROR = base._("Cannot be greater than maximum latitude");
			MAX_LAT_ERROR = base._("Cannot be less than minimum latitude");
			SAME_ERROR = base._("Latitude or longitude cannot be the same");
			InitializeComponent();
			searchBox.LostFocus += searchBox_LostFocus;
			searchBox.GotFocus += searchBox_GotFocus;
			// The box starts out holding the placeholder, so SearchText returns empty until the
			// user types.
			searchBox.Text = SEARCHBOX_INSTRUCTION_TEXT;
		}

		public string SearchText
		{
			get
			{
				// The comparison uses trimmed text, so the placeholder with extra spaces, or a
				// typed copy of it, also yields an empty string.
				if (searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))
				{
					return string.Empty;
				}
				return searchBox.Text.Trim();
			}
			set
			{
				// Sets Text directly, without the placeholder logic, so an empty value leaves the
				// box blank until it loses focus.
				searchBox_Set(value);
			}
		}

		private void searchBox_Set(string value)
		{
			searchBox.SafeInvoke(delegate
			{
				searchBox.Text = value;
			}, true);
		}

		private void searchBox_TextChanged(object sender, EventArgs e)
		{
			// Greys the placeholder and uses the normal text colour for anything else.
			if (searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))
			{
				searchBox.ForeColor = Color.Gray;
				return;
			}
			searchBox.ForeColor = SystemColors.ControlText;
		}

		private void searchBox_LostFocus(object sender, EventArgs e)
		{
			// Leaving the box empty or holding only whitespace brings the placeholder back.
			if (searchBox.Text.Trim().Length == 0)
			{
				searchBox.Text = SEARCHBOX_INSTRUCTION_TEXT;
			}
		}

		private void searchBox_GotFocus(object sender, EventArgs e)
		{
			// Clears the placeholder on focus so typing does not add to it.
			if (searchBox.Text.Trim().Equals(SEARCHBOX_INSTRUCTION_TEXT))
			{
				searchBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// First clears old errors and parses all four boxes with double.TryParse under the current
		/// culture. It stops if any parse fails, so the later checks never run on the zero
		/// defaults. All later checks then run without stopping, and a later SetError on the same
		/// box replaces the earlier message. For example, minLong 200 and maxLong 10 show
		/// MIN_LONG_ERROR and then LONG_ERROR on the minimum box, while the maximum box keeps
		/// MAX_LONG_ERROR.
		/// </summary>
		private void buttonControlApplyArea_Click(object sender, EventArgs e)
		{
			errorProvider.SetError(textBoxMinLong, string.Empty);
			errorProvider.SetError(textBoxMaxLong, string.Empty);
			errorProvider.SetError(textBoxMinLat, string.Empty);
			errorProvider.SetError(textBoxMaxLat, string.Empty);
			double minLong = 0.0;
			double maxLong = 0.0;
			double minLat = 0.0;
			double maxLat = 0.0;
			bool hasError = false;
			if (!double.TryParse(textBoxMinLong.Text, out minLong))
			{
				errorProvider.SetError(textBoxMinLong, LONG_ERROR);
				hasError = true;
			}
			if (!double.TryParse(textBoxMaxLong.Text, out maxLong))
			{
				errorProvider.SetError(textBoxMaxLong, LONG_ERROR);
				hasError = true;
			}
			if (!double.TryParse(textBoxMinLat.Text, out minLat))
			{
				errorProvider.SetError(textBoxMinLat, LAT_ERROR);
				hasError = true;
			}
			if (!double.TryParse(textBoxMaxLat.Text, out maxLat))
			{
				errorProvider.SetError(textBoxMaxLat, LAT_ERROR);
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			// Equal bounds give a zero-width area, so both boxes are flagged. This case and the
			// following greater-than check cannot both hit the same pair.
			if (minLong == maxLong)
			{
				errorProvider.SetError(textBoxMinLong, SAME_ERROR);
				errorProvider.SetError(textBoxMaxLong, SAME_ERROR);
				hasError = true;
			}
			if (minLong > maxLong)
			{
				errorProvider.SetError(textBoxMinLong, MIN_LONG_ERROR);
				errorProvider.SetError(textBoxMaxLong, MAX_LONG_ERROR);
				hasError = true;
			}
			if (minLat == maxLat)
			{
				errorProvider.SetError(textBoxMinLat, SAME_ERROR);
				errorProvider.SetError(textBoxMaxLat, SAME_ERROR);
				hasError = true;
			}
			if (minLat > maxLat)
			{
				errorProvider.SetError(textBoxMinLat, MIN_LAT_ERROR);
				errorProvider.SetError(textBoxMaxLat, MAX_LAT_ERROR);
				hasError = true;
			}
			// The range checks run after the ordering checks, so an out-of-range message replaces
			// an ordering message on the same box.
			if (minLong < -180.0 || minLong > 180.0)
			{
				errorProvider.SetError(textBoxMinLong, LONG_ERROR);
				hasError = true;
			}
			if (maxLong < -180.0 || maxLong > 180.0)
			{
				errorProvider.SetError(textBoxMaxLong, LONG_ERROR);
				hasError = true;
			}
			if (minLat < -90.0 || minLat > 90.0)
			{
				errorProvider.SetError(textBoxMinLat, LAT_ERROR);
				hasError = true;
			}
			if (maxLat < -90.0 || maxLat > 90.0)
			{
				errorProvider.SetError(textBoxMaxLat, LAT_ERROR);
				hasError = true;
			}
			if (!hasError && aoiHasChanged != null)
			{
				// Arguments are passed in minLong, minLat, maxLong, maxLat order, matching minX,
				// minY, maxX, maxY.
				aoiHasChanged(this, new ExtentsChangedArgs(minLong, minLat, maxLong, maxLat));
			}
		}

		/// <summary>
		/// Writes each value with at most two decimals, for example 12.3456 becomes "12.35" and
		/// 10.0 becomes "10", so GetAoi later reads the rounded values. It also clears any error
		/// marks and disables the apply button until the user types in one of the boxes.
		/// </summary>
		internal void SetAoi(double minLong, double minLat, double maxLong, double maxLat)
		{
			textBoxMinLong.SafeInvoke(delegate
			{
				string format = "{0:0.##}";
				textBoxMinLong.Text = string.Format(format, minLong);
				textBoxMaxLong.Text = string.Format(format, maxLong);
				textBoxMinLat.Text = string.Format(format, minLat);
				textBoxMaxLat.Text = string.Format(format, maxLat);
				errorProvider.SetError(textBoxMinLong, string.Empty);
				errorProvider.SetError(textBoxMaxLong, string.Empty);
				errorProvider.SetError(textBoxMinLat, string.Empty);
				errorProvider.SetError(textBoxMaxLat, string.Empty);
				buttonControlApplyArea.Enabled = false;
			}, false);
		}

		/// <summary>
		/// Parses the boxes in the order minLong, minLat, maxLong, maxLat and stops at the first
		/// failure, leaving the remaining outputs at 0. Unlike the apply click, it does no range or
		/// ordering checks.
		/// </summary>
		internal bool GetAoi(out double minLong, out double minLat, out double maxLong, out double maxLat)
		{
			bool hasNoError = true;
			minLong = minLat = maxLong = maxLat = 0.0;
			// Always true on entry; it only keeps the four steps alike.
			if (hasNoError)
			{
				hasNoError = double.TryParse(textBoxMinLong.Text, out minLong);
			}
			if (hasNoError)
			{
				hasNoError = double.TryParse(textBoxMinLat.Text, out minLat);
			}
			if (hasNoError)
			{
				hasNoError = double.TryParse(textBoxMaxLong.Text, out maxLong);
			}
			if (hasNoError)
			{
				hasNoError = double.TryParse(textBoxMaxLat.Text, out maxLat);
			}
			return hasNoError;
		}

		internal void AddCurrentSearchToHistory()
		{
			// Adds the raw, untrimmed Text, and text already in the collection is not added a
			// second time.
			if (!textSearchHistory.Contains(searchBox.Text))
			{
				textSearchHistory.Add(searchBox.Text);
			}
		}

		internal void PopulateSearchHistory()
		{
			// Builds a new collection on every call, so entries added only through
			// AddCurrentSearchToHistory are not carried over. The new collection is then attached
			// as the box's custom autocomplete source.
			textSearchHistory = new AutoCompleteStringCollection();
			foreach (string textSearch in Configuration.SavedTextSearches)
			{
				textSearchHistory.Add(textSearch);
			}
			searchBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			searchBox.AutoCompleteCustomSource = textSearchHistory;
			searchBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			if (searchText != null)
			{
				// Forwards the button's own sender and event arguments.
				searchText(sender, e);
			}
		}

		private void searchBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter raises searchText with the search box as sender. Escape puts the placeholder
			// back even while the box has focus.
			if (e.KeyCode == Keys.Return && searchText != null)
			{
				searchText(sender, new EventArgs());
				return;
			}
			if (e.KeyCode == Keys.Escape)
			{
				searchBox.Text = SEARCHBOX_INSTRUCTION_TEXT;
			}
		}

		/// <summary>
		/// Any key press enables apply, undoing SetAoi's disable. Enter moves focus along minLong,
		/// maxLong, minLat, maxLat and then the apply button, and marking it Handled stops the key
		/// from being processed further.
		/// </summary>
		private void extents_Entered_Enable_ApplyButton(object sender, KeyPressEventArgs e)
		{
			buttonControlApplyArea.Enabled = true;
			if (e.KeyChar == '\r' || e.KeyChar == '\r')
			{
				if (sender == textBoxMinLong)
				{
					textBoxMaxLong.Focus();
				}
				else if (sender == textBoxMaxLong)
				{
					textBoxMinLat.Focus();
				}
				else if (sender == textBoxMinLat)
				{
					textBoxMaxLat.Focus();
				}
				else if (sender == textBoxMaxLat)
				{
					buttonControlApplyArea.Focus();
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Moves every extent box to 5 px right of the widest label's right edge, keeping the box's
		/// right edge where it was unless that would make it narrower than 40 px. For example, with
		/// labels ending at 60 the new left is 65, and a box at Left 50 with Width 100 shrinks by
		/// min(60, 15) = 15 to Width 85. If the labels end left of a box, the difference is
		/// negative, so that box widens and moves left.
		/// </summary>
		private void adjustControlSizeAfterTranslation()
		{
			int iLabelMaxX = 0;
			int iMinWidth = 40;
			iLabelMaxX = Math.Max(iLabelMaxX, labelControlMinLong.Left + labelControlMinLong.Width);
			iLabelMaxX = Math.Max(iLabelMaxX, labelControlMinLat.Left + labelControlMinLat.Width);
			iLabelMaxX = Math.Max(iLabelMaxX, labelControlMaxLong.Left + labelControlMaxLong.Width);
			iLabelMaxX = Math.Max(iLabelMaxX, labelControlMaxLat.Left + labelControlMaxLat.Width);
			iLabelMaxX += 5;
			textBoxMinLong.Width -= Math.Min(textBoxMinLong.Width - iMinWidth, iLabelMaxX - textBoxMinLong.Left);
			textBoxMinLong.Left = iLabelMaxX;
			textBoxMinLat.Width -= Math.Min(textBoxMinLat.Width - iMinWidth, iLabelMaxX - textBoxMinLat.Left);
			textBoxMinLat.Left = iLabelMaxX;
			textBoxMaxLong.Width -= Math.Min(textBoxMaxLong.Width - iMinWidth, iLabelMaxX - textBoxMaxLong.Left);
			textBoxMaxLong.Left = iLabelMaxX;
			textBoxMaxLat.Width -= Math.Min(textBoxMaxLat.Width - iMinWidth, iLabelMaxX - textBoxMaxLat.Left);
			textBoxMaxLat.Left = iLabelMaxX;
		}

		private void SearchControl_Load(object sender, EventArgs e)
		{
			// Runs once on Load, after construction and translation have set the label sizes.
			adjustControlSizeAfterTranslation();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchControl));
			searchBox = new TextBox();
			pLine = new Panel();
			labelControlMinLong = new LabelControl();
			textBoxMinLong = new TextBox();
			labelControlMaxLat = new LabelControl();
			textBoxMaxLat = new TextBox();
			labelControlMinLat = new LabelControl();
			textBoxMinLat = new TextBox();
			labelControlMaxLong = new LabelControl();
			textBoxMaxLong = new TextBox();
			groupBoxAreaOfInterest = new GroupBoxControl();
			labelAreaOfInterest = new Label();
			buttonControlApplyArea = new ButtonControl();
			errorProvider = new ErrorProvider(components);
			buttonSearch = new Button();
			labelFullTextSearch = new Label();
			groupBoxAreaOfInterest.SuspendLayout();
			((ISupportInitialize)errorProvider).BeginInit();
			SuspendLayout();
			resources.ApplyResources(searchBox, "searchBox");
			searchBox.Name = "searchBox";
			searchBox.TabStop = false;
			searchBox.TextChanged += searchBox_TextChanged;
			searchBox.KeyDown += searchBox_KeyDown;
			resources.ApplyResources(pLine, "pLine");
			pLine.BackColor = Color.Gray;
			pLine.Name = "pLine";
			labelControlMinLong.BuddyControl = textBoxMinLong;
			resources.ApplyResources(labelControlMinLong, "labelControlMinLong");
			labelControlMinLong.ForeColor = SystemColors.ControlText;
			labelControlMinLong.Name = "labelControlMinLong";
			resources.ApplyResources(textBoxMinLong, "textBoxMinLong");
			textBoxMinLong.Name = "textBoxMinLong";
			textBoxMinLong.KeyPress += extents_Entered_Enable_ApplyButton;
			labelControlMaxLat.BuddyControl = textBoxMaxLat;
			resources.ApplyResources(labelControlMaxLat, "labelControlMaxLat");
			labelControlMaxLat.ForeColor = SystemColors.ControlText;
			labelControlMaxLat.Name = "labelControlMaxLat";
			resources.ApplyResources(textBoxMaxLat, "textBoxMaxLat");
			textBoxMaxLat.Name = "textBoxMaxLat";
			textBoxMaxLat.KeyPress += extents_Entered_Enable_ApplyButton;
			labelControlMinLat.BuddyControl = textBoxMinLat;
			resources.ApplyResources(labelControlMinLat, "labelControlMinLat");
			labelControlMinLat.ForeColor = SystemColors.ControlText;
			labelControlMinLat.Name = "labelControlMinLat";
			resources.ApplyResources(textBoxMinLat, "textBoxMinLat");
			textBoxMinLat.Name = "textBoxMinLat";
			textBoxMinLat.KeyPress += extents_Entered_Enable_ApplyButton;
			labelControlMaxLong.BuddyControl = textBoxMaxLong;
			resources.ApplyResources(labelControlMaxLong, "labelControlMaxLong");
			labelControlMaxLong.ForeColor = SystemColors.ControlText;
			labelControlMaxLong.Name = "labelControlMaxLong";
			resources.ApplyResources(textBoxMaxLong, "textBoxMaxLong");
			textBoxMaxLong.Name = "textBoxMaxLong";
			textBoxMaxLong.KeyPress += extents_Entered_Enable_ApplyButton;
			resources.ApplyResources(groupBoxAreaOfInterest, "groupBoxAreaOfInterest");
			groupBoxAreaOfInterest.Controls.Add(textBoxMaxLat);
			groupBoxAreaOfInterest.Controls.Add(textBoxMinLat);
			groupBoxAreaOfInterest.Controls.Add(textBoxMaxLong);
			groupBoxAreaOfInterest.Controls.Add(textBoxMinLong);
			groupBoxAreaOfInterest.Controls.Add(labelAreaOfInterest);
			groupBoxAreaOfInterest.Controls.Add(buttonControlApplyArea);
			groupBoxAreaOfInterest.Controls.Add(labelControlMaxLong);
			groupBoxAreaOfInterest.Controls.Add(labelControlMinLong);
			groupBoxAreaOfInterest.Controls.Add(labelControlMaxLat);
			groupBoxAreaOfInterest.Controls.Add(labelControlMinLat);
			groupBoxAreaOfInterest.ForeColor = SystemColors.ControlText;
			groupBoxAreaOfInterest.Name = "groupBoxAreaOfInterest";
			groupBoxAreaOfInterest.TabStop = false;
			resources.ApplyResources(labelAreaOfInterest, "labelAreaOfInterest");
			labelAreaOfInterest.ForeColor = SystemColors.ControlText;
			labelAreaOfInterest.Name = "labelAreaOfInterest";
			resources.ApplyResources(buttonControlApplyArea, "buttonControlApplyArea");
			buttonControlApplyArea.BackColor = SystemColors.Control;
			buttonControlApplyArea.ForeColor = SystemColors.ControlText;
			buttonControlApplyArea.Image = FindData.Properties.Resources.arrow;
			buttonControlApplyArea.MaximumSize = new Size(10000, 23);
			buttonControlApplyArea.MinimumSize = new Size(20, 23);
			buttonControlApplyArea.Name = "buttonControlApplyArea";
			buttonControlApplyArea.RealMaximumSize = new Size(10000, 23);
			buttonControlApplyArea.RealMinimumSize = new Size(20, 23);
			buttonControlApplyArea.UseVisualStyleBackColor = true;
			buttonControlApplyArea.Click += buttonControlApplyArea_Click;
			errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			errorProvider.ContainerControl = this;
			resources.ApplyResources(buttonSearch, "buttonSearch");
			buttonSearch.BackgroundImage = FindData.Properties.Resources.magnifier;
			buttonSearch.FlatAppearance.BorderSize = 0;
			buttonSearch.Name = "buttonSearch";
			buttonSearch.UseVisualStyleBackColor = true;
			buttonSearch.Click += buttonSearch_Click;
			errorProvider.SetError(labelFullTextSearch, resources.GetString("labelFullTextSearch.Error"));
			resources.ApplyResources(labelFullTextSearch, "labelFullTextSearch");
			labelFullTextSearch.Name = "labelFullTextSearch";
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonSearch);
			Controls.Add(labelFullTextSearch);
			Controls.Add(groupBoxAreaOfInterest);
			Controls.Add(pLine);
			Controls.Add(searchBox);
			resources.ApplyResources(this, "$this");
			MinimumSize = new Size(256, 280);
			Name = "SearchControl";
			Load += SearchControl_Load;
			groupBoxAreaOfInterest.ResumeLayout(false);
			groupBoxAreaOfInterest.PerformLayout();
			((ISupportInitialize)errorProvider).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
