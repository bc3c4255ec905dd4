/*
 * Collects quality-control sample settings for a dialog: two standard names with five integer
 * positions each, five duplicate position pairs or a random duplicate count, and five blank
 * positions or a random blank count. The public properties pass straight through to the edit
 * controls and keep no state of their own, so callers set them before showing the form and read
 * them after it closes. The two "selected" radio buttons drive RefreshUI, which enables either the
 * position panel or the count box for duplicates and for blanks. On OK, btnOK_Click runs
 * bValidateDialog, which layers base range checks, the duplicate-pair and standard-name rules, and
 * a distinct-name rule. Failures are marked through ControlErrorProvider and keep the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.Desk;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Geochemistry
{
	/// <summary>
	/// Dialog for up to two named standards with five positions each, five duplicate pairs or a
	/// random duplicate count, and five blank positions or a random blank count.
	/// </summary>
	[Translation("geochemistry", "GX/DesignSurvey")]
	public class AddQAQCSamples : Ixritra.GX.Controls.BaseForm
	{
		/// <summary>
		/// Designer container for non-control components; Dispose releases it only when it is not
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// btnOK is both the form's AcceptButton and a DialogResult.OK button, so Enter and a click
		/// both go through btnOK_Click, which can cancel the close.
		/// </summary>
		private global::Ixritra.GX.Controls.ButtonControl btnOK;
		private global::Ixritra.GX.Controls.ButtonControl btnCancel;
		private global::Ixritra.GX.Controls.PanelControl panelControl1;
		private global::Ixritra.GX.Controls.LabelControl standardName1Label;
		private global::Ixritra.GX.Controls.EditStringControl standardName1Box;
		private global::Ixritra.GX.Controls.LabelControl standardName2Label;
		private global::Ixritra.GX.Controls.EditStringControl standardName2Box;
		private global::Ixritra.GX.Controls.LabelControl selectedStandards1Label;
		private global::Ixritra.GX.Controls.LabelControl selectedStandards2Label;
		private global::Ixritra.GX.Controls.GroupBoxControl standardsGroupBox;
		private global::Ixritra.GX.Controls.GroupBoxControl duplicatesGroupBox;
		private global::Ixritra.GX.Controls.GroupBoxControl blanksGroupBox;
		/// <summary>
		/// Each position panel is the ErrorProviderBuddy of the edit controls it holds, so
		/// validation markers appear on the panel as a whole and not on a single box.
		/// </summary>
		private global::System.Windows.Forms.Panel selectedStandards1Panel;
		private global::Ixritra.GX.Controls.EditIntControl secondSelectedStandard1;
		private global::Ixritra.GX.Controls.EditIntControl fifthSelectedStandard1;
		private global::Ixritra.GX.Controls.EditIntControl firstSelectedStandard1;
		private global::Ixritra.GX.Controls.EditIntControl fourthSelectedStandard1;
		private global::Ixritra.GX.Controls.EditIntControl thirdSelectedStandard1;
		private global::System.Windows.Forms.Panel selectedStandards2Panel;
		private global::Ixritra.GX.Controls.EditIntControl secondSelectedStandard2;
		private global::Ixritra.GX.Controls.EditIntControl fifthSelectedStandard2;
		private global::Ixritra.GX.Controls.EditIntControl firstSelectedStandard2;
		private global::Ixritra.GX.Controls.EditIntControl fourthSelectedStandard2;
		private global::Ixritra.GX.Controls.EditIntControl thirdSelectedStandard2;
		private global::System.Windows.Forms.Panel selectedDuplicatesPanel;
		private global::Ixritra.GX.Controls.EditIntControl firstSelectedDuplicate1;
		private global::System.Windows.Forms.Panel selectedBlanksPanel;
		private global::Ixritra.GX.Controls.EditIntControl secondSelectedBlank;
		private global::Ixritra.GX.Controls.EditIntControl firstSelectedBlank;
		private global::Ixritra.GX.Controls.EditIntControl fourthSelectedBlank;
		private global::Ixritra.GX.Controls.EditIntControl thirdSelectedBlank;
		/// <summary>
		/// The count box for random mode is set up with MinimumValue 1 marked non-inclusive and
		/// MaximumValue 5. Its ErrorProviderBuddy is null, unlike the position controls.
		/// </summary>
		private global::Ixritra.GX.Controls.EditIntControl numberOfRandomDuplicatesBox;
		private global::Ixritra.GX.Controls.EditIntControl numberOfRandomBlanksBox;
		private global::Ixritra.GX.Controls.LabelControl labelControl1;
		private global::Ixritra.GX.Controls.LabelControl labelControl2;
		private global::Ixritra.GX.Controls.LabelControl labelControl3;
		private global::Ixritra.GX.Controls.LabelControl labelControl4;
		private global::Ixritra.GX.Controls.EditIntControl thirdSelectedDuplicate2;
		private global::Ixritra.GX.Controls.EditIntControl thirdSelectedDuplicate1;
		private global::Ixritra.GX.Controls.LabelControl labelControl11;
		private global::Ixritra.GX.Controls.EditIntControl secondSelectedDuplicate2;
		private global::Ixritra.GX.Controls.EditIntControl secondSelectedDuplicate1;
		private global::Ixritra.GX.Controls.LabelControl labelControl9;
		private global::Ixritra.GX.Controls.EditIntControl firstSelectedDuplicate2;
		private global::Ixritra.GX.Controls.LabelControl labelControl8;
		private global::Ixritra.GX.Controls.LabelControl labelControl10;
		private global::Ixritra.GX.Controls.LabelControl labelControl12;
		private global::Ixritra.GX.Controls.LabelControl labelControl5;
		private global::Ixritra.GX.Controls.LabelControl labelControl6;
		private global::Ixritra.GX.Controls.LabelControl labelControl7;
		private global::Ixritra.GX.Controls.LabelControl labelControl14;
		private global::Ixritra.GX.Controls.LabelControl labelControl15;
		private global::Ixritra.GX.Controls.LabelControl labelControl16;
		private global::Ixritra.GX.Controls.LabelControl labelControl17;
		private global::Ixritra.GX.Controls.EditIntControl fifthSelectedDuplicate2;
		private global::Ixritra.GX.Controls.EditIntControl fifthSelectedDuplicate1;
		private global::Ixritra.GX.Controls.LabelControl labelControl20;
		private global::Ixritra.GX.Controls.EditIntControl fourthSelectedDuplicate2;
		private global::Ixritra.GX.Controls.EditIntControl fourthSelectedDuplicate1;
		private global::Ixritra.GX.Controls.LabelControl labelControl21;
		private global::Ixritra.GX.Controls.LabelControl labelControl22;
		private global::Ixritra.GX.Controls.EditIntControl fifthSelectedBlank;
		private global::Ixritra.GX.Controls.LabelControl labelControl13;
		/// <summary>
		/// In each radio pair, the random button's BuddyControl is the count box and the selected
		/// button's is the position panel. The selected button starts checked.
		/// </summary>
		private global::Ixritra.GX.Controls.RadioButtonControl randomDuplicatesRadioButton;
		private global::Ixritra.GX.Controls.RadioButtonControl selectedDuplicatesRadioButton;
		private global::Ixritra.GX.Controls.RadioButtonControl randomBlanksRadioButton;
		private global::Ixritra.GX.Controls.RadioButtonControl selectedBlanksRadioButton;

		/// <summary>
		/// InitializeComponent sets Checked on both selected buttons before it wires
		/// CheckedChanged, so that initial check does not call RefreshUI. The enabled state is only
		/// adjusted once a radio button changes later.
		/// </summary>
		public AddQAQCSamples()
		{
			// The controls must exist before the translation calls below can walk and resize them.
			this.InitializeComponent();

			/// Inform the framework the form is about to be translated
			this.StartGrowFormDuringTranslation();

			/// Request the framework to auto translate and attach any required event handlers
			this.TranslateControls();

			/// Inform the framework the form has completed the translation
			this.EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Validation uses string.IsNullOrEmpty, so a name of only spaces counts as entered and is
		/// not trimmed here.
		/// </summary>
		public string StandardName1
		{
			get
			{
				return this.standardName1Box.CurrentValue();
			}
			set
			{
				this.standardName1Box.SetValue(value);
			}
		}

		/// <summary>
		/// The position getters return whatever the control holds; the validation treats
		/// -2147483647 as "not entered", and callers should do the same.
		/// </summary>
		public int FirstSelectedStandard1
		{
			get
			{
				return this.firstSelectedStandard1.CurrentValue();
			}
			set
			{
				this.firstSelectedStandard1.SetValue(value);
			}
		}

		public int SecondSelectedStandard1
		{
			get
			{
				return this.secondSelectedStandard1.CurrentValue();
			}
			set
			{
				this.secondSelectedStandard1.SetValue(value);
			}
		}

		public int ThirdSelectedStandard1
		{
			get
			{
				return this.thirdSelectedStandard1.CurrentValue();
			}
			set
			{
				this.thirdSelectedStandard1.SetValue(value);
			}
		}

		public int FourthSelectedStandard1
		{
			get
			{
				return this.fourthSelectedStandard1.CurrentValue();
			}
			set
			{
				this.fourthSelectedStandard1.SetValue(value);
			}
		}

		public int FifthSelectedStandard1
		{
			get
			{
				return this.fifthSelectedStandard1.CurrentValue();
			}
			set
			{
				this.fifthSelectedStandard1.SetValue(value);
			}
		}

		/// <summary>
		/// The second standard behaves like the first, but validation also requires its name to
		/// differ from StandardName1 when both names are non-empty.
		/// </summary>
		public string StandardName2
		{
			get
			{
				return this.standardName2Box.CurrentValue();
			}
			set
			{
				this.standardName2Box.SetValue(value);
			}
		}

		public int FirstSelectedStandard2
		{
			get
			{
				return this.firstSelectedStandard2.CurrentValue();
			}
			set
			{
				this.firstSelectedStandard2.SetValue(value);
			}
		}

		public int SecondSelectedStandard2
		{
			get
			{
				return this.secondSelectedStandard2.CurrentValue();
			}
			set
			{
				this.secondSelectedStandard2.SetValue(value);
			}
		}

		public int ThirdSelectedStandard2
		{
			get
			{
				return this.thirdSelectedStandard2.CurrentValue();
			}
			set
			{
				this.thirdSelectedStandard2.SetValue(value);
			}
		}

		public int FourthSelectedStandard2
		{
			get
			{
				return this.fourthSelectedStandard2.CurrentValue();
			}
			set
			{
				this.fourthSelectedStandard2.SetValue(value);
			}
		}

		public int FifthSelectedStandard2
		{
			get
			{
				return this.fifthSelectedStandard2.CurrentValue();
			}
			set
			{
				this.fifthSelectedStandard2.SetValue(value);
			}
		}

		/// <summary>
		/// Reads only the random button, so false means the selected-positions mode.
		/// </summary>
		public bool UseRandomDuplicates
		{
			get
			{
				return this.randomDuplicatesRadioButton.Checked;
			}
			set
			{
				// Setting one button of the pair relies on the radio group to uncheck the other.
				// The change then reaches RefreshUI through the CheckedChanged handler.
				if (value)
				{
					this.randomDuplicatesRadioButton.Checked = true;
				}
				else
				{
					this.selectedDuplicatesRadioButton.Checked = true;
				}
			}
		}

		/// <summary>
		/// Duplicate1 and Duplicate2 properties with the same ordinal are the two halves of one
		/// pair, and bValidateDialog compares them in exactly those pairings.
		/// </summary>
		public int FirstSelectedDuplicate1
		{
			get
			{
				return this.firstSelectedDuplicate1.CurrentValue();
			}
			set
			{
				this.firstSelectedDuplicate1.SetValue(value);
			}
		}

		public int FirstSelectedDuplicate2
		{
			get
			{
				return this.firstSelectedDuplicate2.CurrentValue();
			}
			set
			{
				this.firstSelectedDuplicate2.SetValue(value);
			}
		}

		public int SecondSelectedDuplicate1
		{
			get
			{
				return this.secondSelectedDuplicate1.CurrentValue();
			}
			set
			{
				this.secondSelectedDuplicate1.SetValue(value);
			}
		}

		public int SecondSelectedDuplicate2
		{
			get
			{
				return this.secondSelectedDuplicate2.CurrentValue();
			}
			set
			{
				this.secondSelectedDuplicate2.SetValue(value);
			}
		}

		public int ThirdSelectedDuplicate1
		{
			get
			{
				return this.thirdSelectedDuplicate1.CurrentValue();
			}
			set
			{
				this.thirdSelectedDuplicate1.SetValue(value);
			}
		}

		public int ThirdSelectedDuplicate2
		{
			get
			{
				return this.thirdSelectedDuplicate2.CurrentValue();
			}
			set
			{
				this.thirdSelectedDuplicate2.SetValue(value);
			}
		}

		public int FourthSelectedDuplicate1
		{
			get
			{
				return this.fourthSelectedDuplicate1.CurrentValue();
			}
			set
			{
				this.fourthSelectedDuplicate1.SetValue(value);
			}
		}

		public int FourthSelectedDuplicate2
		{
			get
			{
				return this.fourthSelectedDuplicate2.CurrentValue();
			}
			set
			{
				this.fourthSelectedDuplicate2.SetValue(value);
			}
		}

		public int FifthSelectedDuplicate1
		{
			get
			{
				return this.fifthSelectedDuplicate1.CurrentValue();
			}
			set
			{
				this.fifthSelectedDuplicate1.SetValue(value);
			}
		}

		public int FifthSelectedDuplicate2
		{
			get
			{
				return this.fifthSelectedDuplicate2.CurrentValue();
			}
			set
			{
				this.fifthSelectedDuplicate2.SetValue(value);
			}
		}

		/// <summary>
		/// Read whatever mode is chosen; callers must check UseRandomDuplicates to know whether
		/// this count or the pair positions apply. The box's DefaultValue is -2147483647, the same
		/// "not entered" value the positions use.
		/// </summary>
		public int NumberOfRandomDuplicates
		{
			get
			{
				return this.numberOfRandomDuplicatesBox.CurrentValue();
			}
			set
			{
				this.numberOfRandomDuplicatesBox.SetValue(value);
			}
		}

		/// <summary>
		/// Works like UseRandomDuplicates, but for the blanks group. A change made through the
		/// setter reaches RefreshUI through selectedBlanksRadioButton's CheckedChanged handler.
		/// </summary>
		public bool UseRandomBlanks
		{
			get
			{
				return this.randomBlanksRadioButton.Checked;
			}
			set
			{
				if (value)
				{
					this.randomBlanksRadioButton.Checked = true;
				}
				else
				{
					this.selectedBlanksRadioButton.Checked = true;
				}
			}
		}

		/// <summary>
		/// Blank positions are single values, not pairs. bValidateDialog only range-checks them
		/// through the base validation; no pairing or name rule applies to blanks.
		/// </summary>
		public int FirstSelectedBlank
		{
			get
			{
				return this.firstSelectedBlank.CurrentValue();
			}
			set
			{
				this.firstSelectedBlank.SetValue(value);
			}
		}

		public int SecondSelectedBlank
		{
			get
			{
				return this.secondSelectedBlank.CurrentValue();
			}
			set
			{
				this.secondSelectedBlank.SetValue(value);
			}
		}

		public int ThirdSelectedBlank
		{
			get
			{
				return this.thirdSelectedBlank.CurrentValue();
			}
			set
			{
				this.thirdSelectedBlank.SetValue(value);
			}
		}

		public int FourthSelectedBlank
		{
			get
			{
				return this.fourthSelectedBlank.CurrentValue();
			}
			set
			{
				this.fourthSelectedBlank.SetValue(value);
			}
		}

		public int FifthSelectedBlank
		{
			get
			{
				return this.fifthSelectedBlank.CurrentValue();
			}
			set
			{
				this.fifthSelectedBlank.SetValue(value);
			}
		}

		/// <summary>
		/// Configured like the duplicate count: MinimumValue 1 non-inclusive and MaximumValue 5.
		/// Like it, it carries no panel marker in bValidateDialog.
		/// </summary>
		public int NumberOfRandomBlanks
		{
			get
			{
				return this.numberOfRandomBlanksBox.CurrentValue();
			}
			set
			{
				this.numberOfRandomBlanksBox.SetValue(value);
			}
		}

		/// <summary>
		/// Validate the dialog.  This performs additional validation to the default validation behaviour,
		/// which is global required, any controls marked required are non-empty and any controls with set
		/// minimax values are within the required range.
		/// </summary>
		/// <param name="strINIError">error message parameter set if the dialog is invalid</param>
		/// <param name="bUseErrorProvider">use error provider or message box</param>
		/// <returns>bool, true if the dialog is valid</returns>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// valid only ever moves from true to false. Later stages test it, so once one stage
			// fails, the stages after it are skipped.
			bool valid = true;
			// Errors left over from an earlier attempt are cleared first; otherwise a corrected
			// field would keep its old marker, since the code below only ever sets errors.
			this.ControlErrorProvider.SetError(this.standardName1Box, string.Empty);
			this.ControlErrorProvider.SetError(this.standardName2Box, string.Empty);
			this.ControlErrorProvider.SetError(this.selectedStandards1Panel, string.Empty);
			this.ControlErrorProvider.SetError(this.selectedStandards2Panel, string.Empty);
			this.ControlErrorProvider.SetError(this.selectedDuplicatesPanel, string.Empty);
			this.ControlErrorProvider.SetError(this.selectedBlanksPanel, string.Empty);

			// This message is shared by every panel-level error, including the duplicate-pair
			// check, until it is replaced below.
			string errorMessage = TranslateForm._n("Invalid input.");
			// strINIError and bUseErrorProvider go only to the base call; the messages below go to
			// ControlErrorProvider and never into strINIError.
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				// Each group is tested again with bIsValid just to choose which panels to mark.
				// The two random count boxes belong to no group, so a failure there makes valid
				// false without this method placing a marker.
				valid = false;

				// Set the error provider if the controls are not valid
				if (!this.firstSelectedStandard1.bIsValid() ||
					!this.secondSelectedStandard1.bIsValid() ||
					!this.thirdSelectedStandard1.bIsValid() ||
					!this.fourthSelectedStandard1.bIsValid() ||
					!this.fifthSelectedStandard1.bIsValid())
				{
					// The individual edit controls report to their panel through
					// ErrorProviderBuddy, so the message is placed on the panel that contains any
					// failing control.
					this.ControlErrorProvider.SetError(this.selectedStandards1Panel, errorMessage);
				}
				// Same test for the second standard's five positions, marking
				// selectedStandards2Panel.
				if (!this.firstSelectedStandard2.bIsValid() ||
					!this.secondSelectedStandard2.bIsValid() ||
					!this.thirdSelectedStandard2.bIsValid() ||
					!this.fourthSelectedStandard2.bIsValid() ||
					!this.fifthSelectedStandard2.bIsValid())
				{
					this.ControlErrorProvider.SetError(this.selectedStandards2Panel, errorMessage);
				}
				// All ten duplicate controls share one panel marker, so the message does not say
				// which pair or which half failed.
				if (!this.firstSelectedDuplicate1.bIsValid() ||
					!this.firstSelectedDuplicate2.bIsValid() ||
					!this.secondSelectedDuplicate1.bIsValid() ||
					!this.secondSelectedDuplicate2.bIsValid() ||
					!this.thirdSelectedDuplicate1.bIsValid() ||
					!this.thirdSelectedDuplicate2.bIsValid() ||
					!this.fourthSelectedDuplicate1.bIsValid() ||
					!this.fourthSelectedDuplicate2.bIsValid() ||
					!this.fifthSelectedDuplicate1.bIsValid() ||
					!this.fifthSelectedDuplicate2.bIsValid())
				{
					this.ControlErrorProvider.SetError(this.selectedDuplicatesPanel, errorMessage);
				}
				// Blank positions get the same treatment on selectedBlanksPanel, whichever blanks
				// radio button is checked.
				if (!this.firstSelectedBlank.bIsValid() ||
					!this.secondSelectedBlank.bIsValid() ||
					!this.thirdSelectedBlank.bIsValid() ||
					!this.fourthSelectedBlank.bIsValid() ||
					!this.fifthSelectedBlank.bIsValid())
				{
					this.ControlErrorProvider.SetError(this.selectedBlanksPanel, errorMessage);
				}
			}
			// These cross-field checks run only when the base validation passed, so a failed
			// attempt shows either range errors or consistency errors, never both.
			if (valid)
			{
				// Each duplicate pair must be either fully entered or fully empty; -2147483647,
				// the controls' DefaultValue, counts as no entry. For example, a first pair of 12
				// and -2147483647 fails, while 12 and 13, or both empty, pass. This check runs
				// whichever duplicates radio button is checked.
				if ((this.firstSelectedDuplicate1.CurrentValue() != -2147483647 && this.firstSelectedDuplicate2.CurrentValue() == -2147483647) ||
					(this.firstSelectedDuplicate1.CurrentValue() == -2147483647 && this.firstSelectedDuplicate2.CurrentValue() != -2147483647) ||
					(this.secondSelectedDuplicate1.CurrentValue() != -2147483647 && this.secondSelectedDuplicate2.CurrentValue() == -2147483647) ||
					(this.secondSelectedDuplicate1.CurrentValue() == -2147483647 && this.secondSelectedDuplicate2.CurrentValue() != -2147483647) ||
					(this.thirdSelectedDuplicate1.CurrentValue() != -2147483647 && this.thirdSelectedDuplicate2.CurrentValue() == -2147483647) ||
					(this.thirdSelectedDuplicate1.CurrentValue() == -2147483647 && this.thirdSelectedDuplicate2.CurrentValue() != -2147483647) ||
					(this.fourthSelectedDuplicate1.CurrentValue() != -2147483647 && this.fourthSelectedDuplicate2.CurrentValue() == -2147483647) ||
					(this.fourthSelectedDuplicate1.CurrentValue() == -2147483647 && this.fourthSelectedDuplicate2.CurrentValue() != -2147483647) ||
					(this.fifthSelectedDuplicate1.CurrentValue() != -2147483647 && this.fifthSelectedDuplicate2.CurrentValue() == -2147483647) ||
					(this.fifthSelectedDuplicate1.CurrentValue() == -2147483647 && this.fifthSelectedDuplicate2.CurrentValue() != -2147483647))
				{
					valid = false;
					this.ControlErrorProvider.SetError(this.selectedDuplicatesPanel, errorMessage);
				}

				// The duplicates check above must stay ahead of this line, because it reports
				// errorMessage while it still holds "Invalid input.".
				errorMessage = base._("A name is required if standards are specified.");
				// A name is required only when at least one position for that standard is entered;
				// an empty name with all positions empty is accepted.
				if (string.IsNullOrEmpty(this.standardName1Box.CurrentValue()))
				{
					// A position counts as entered whenever it differs from -2147483647, the
					// DefaultValue of these controls.
					if (this.firstSelectedStandard1.CurrentValue() != -2147483647 ||
						this.secondSelectedStandard1.CurrentValue() != -2147483647 ||
						this.thirdSelectedStandard1.CurrentValue() != -2147483647 ||
						this.fourthSelectedStandard1.CurrentValue() != -2147483647 ||
						this.fifthSelectedStandard1.CurrentValue() != -2147483647)
					{
						valid = false;
						this.ControlErrorProvider.SetError(this.standardName1Box, errorMessage);
					}
				}
				// Neither name check returns early, so one attempt can flag both name boxes. For
				// example, two empty names with a position entered under each standard marks both
				// boxes.
				if (string.IsNullOrEmpty(this.standardName2Box.CurrentValue()))
				{
					if (this.firstSelectedStandard2.CurrentValue() != -2147483647 ||
						this.secondSelectedStandard2.CurrentValue() != -2147483647 ||
						this.thirdSelectedStandard2.CurrentValue() != -2147483647 ||
						this.fourthSelectedStandard2.CurrentValue() != -2147483647 ||
						this.fifthSelectedStandard2.CurrentValue() != -2147483647)
					{
						valid = false;
						this.ControlErrorProvider.SetError(this.standardName2Box, errorMessage);
					}
				}
			}
			// The names are compared with ==, which is ordinal and case-sensitive, so names
			// differing only in case pass. Two empty names are allowed.
			if (valid && 
				!string.IsNullOrEmpty(this.standardName1Box.CurrentValue()) && 
				!string.IsNullOrEmpty(this.standardName2Box.CurrentValue()) && 
				this.standardName1Box.CurrentValue() == this.standardName2Box.CurrentValue())
			{
				// Reached only when all earlier stages passed, so this marker never overlaps a
				// range or pairing marker from the same attempt.
				errorMessage = base._("The standard names cannnot be the same.");
				valid = false;
				// Both boxes get the marker because neither one is more at fault than the other.
				this.ControlErrorProvider.SetError(this.standardName1Box, errorMessage);
				this.ControlErrorProvider.SetError(this.standardName2Box, errorMessage);
			}
			// The caller gets only this flag; which fields failed is visible only through the
			// markers set above.
			return valid;
		}

		/// Command handler
		/// <summary>
		/// Command event handler when button btnOK is clicked.
		/// </summary>
		/// <param name="sender">The object generating the event.</param>
		/// <param name="e">EventArgs</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!this.bValidateDialog())
			{
				// btnOK has DialogResult.OK, so the click would close the form; resetting to None
				// keeps the dialog open so the user can correct the marked fields.
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Only the "selected" buttons are wired. Checking the paired random button unchecks this
		/// one and raises this event too, so one handler per pair covers both directions.
		/// </summary>
		private void selectedDuplicatesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.RefreshUI();
		}
		/// <summary>
		/// The blanks counterpart of the duplicates handler, using the same one-handler-per-pair
		/// arrangement.
		/// </summary>
		private void selectedBlanksRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.RefreshUI();
		}

		/// <summary>
		/// Enables only the inputs for the chosen mode of each sample type. Values already typed
		/// into a disabled control are kept and are still checked by bValidateDialog.
		/// </summary>
		private void RefreshUI()
		{
			// Reading the random buttons gives the same answer as negating the selected ones,
			// because each pair lives in its own group box and only one can be checked.
			bool isDuplicateRandom = this.randomDuplicatesRadioButton.Checked;
			bool isBlankRandom = this.randomBlanksRadioButton.Checked;

			// Each mode's controls are enabled as the exact opposite of the other mode's, so
			// exactly one input per sample type is editable.
			this.selectedDuplicatesPanel.Enabled = !isDuplicateRandom;
			// Disabling selectedDuplicatesPanel also disables every pair control inside it, since
			// child controls follow their container's Enabled state.
			this.numberOfRandomDuplicatesBox.Enabled = isDuplicateRandom;
			// For example, choosing random blanks sets isBlankRandom true: selectedBlanksPanel
			// becomes disabled and numberOfRandomBlanksBox enabled, while the duplicates settings
			// stay as they were.
			this.selectedBlanksPanel.Enabled = !isBlankRandom;
			this.numberOfRandomBlanksBox.Enabled = isBlankRandom;
		}

		/// <summary>
		/// Dispose of resources that are no longer needed.
		/// </summary>
		/// <param name="disposing">
		/// true if the managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created non-control components; the controls
			// themselves are released by base.Dispose.
			if (disposing && (this.components != null))
			{
				// Only done for an explicit dispose; on the finalizer path, disposing is false and
				// components is left alone.
				this.components.Dispose();
			}
			// Runs whether or not disposing is true, so the base form always gets to release its
			// own resources.
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for the bound edit controls. 
		/// The contents of this method can be modified
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddQAQCSamples));
			this.btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
			this.standardName1Label = new Ixritra.GX.Controls.LabelControl();
			this.standardName1Box = new Ixritra.GX.Controls.EditStringControl();
			this.standardName2Label = new Ixritra.GX.Controls.LabelControl();
			this.standardName2Box = new Ixritra.GX.Controls.EditStringControl();
			this.selectedStandards1Label = new Ixritra.GX.Controls.LabelControl();
			this.selectedStandards1Panel = new System.Windows.Forms.Panel();
			this.secondSelectedStandard1 = new Ixritra.GX.Controls.EditIntControl();
			this.fifthSelectedStandard1 = new Ixritra.GX.Controls.EditIntControl();
			this.firstSelectedStandard1 = new Ixritra.GX.Controls.EditIntControl();
			this.fourthSelectedStandard1 = new Ixritra.GX.Controls.EditIntControl();
			this.thirdSelectedStandard1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
			this.selectedStandards2Label = new Ixritra.GX.Controls.LabelControl();
			this.selectedStandards2Panel = new System.Windows.Forms.Panel();
			this.secondSelectedStandard2 = new Ixritra.GX.Controls.EditIntControl();
			this.fifthSelectedStandard2 = new Ixritra.GX.Controls.EditIntControl();
			this.firstSelectedStandard2 = new Ixritra.GX.Controls.EditIntControl();
			this.fourthSelectedStandard2 = new Ixritra.GX.Controls.EditIntControl();
			this.thirdSelectedStandard2 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl14 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl15 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl16 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl17 = new Ixritra.GX.Controls.LabelControl();
			this.selectedDuplicatesPanel = new System.Windows.Forms.Panel();
			this.fifthSelectedDuplicate2 = new Ixritra.GX.Controls.EditIntControl();
			this.fifthSelectedDuplicate1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl20 = new Ixritra.GX.Controls.LabelControl();
			this.fourthSelectedDuplicate2 = new Ixritra.GX.Controls.EditIntControl();
			this.fourthSelectedDuplicate1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl21 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl22 = new Ixritra.GX.Controls.LabelControl();
			this.thirdSelectedDuplicate2 = new Ixritra.GX.Controls.EditIntControl();
			this.thirdSelectedDuplicate1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
			this.secondSelectedDuplicate2 = new Ixritra.GX.Controls.EditIntControl();
			this.secondSelectedDuplicate1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
			this.firstSelectedDuplicate2 = new Ixritra.GX.Controls.EditIntControl();
			this.firstSelectedDuplicate1 = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl12 = new Ixritra.GX.Controls.LabelControl();
			this.selectedBlanksPanel = new System.Windows.Forms.Panel();
			this.fifthSelectedBlank = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl13 = new Ixritra.GX.Controls.LabelControl();
			this.secondSelectedBlank = new Ixritra.GX.Controls.EditIntControl();
			this.firstSelectedBlank = new Ixritra.GX.Controls.EditIntControl();
			this.fourthSelectedBlank = new Ixritra.GX.Controls.EditIntControl();
			this.thirdSelectedBlank = new Ixritra.GX.Controls.EditIntControl();
			this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
			this.standardsGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.duplicatesGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.randomDuplicatesRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
			this.selectedDuplicatesRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
			this.numberOfRandomDuplicatesBox = new Ixritra.GX.Controls.EditIntControl();
			this.blanksGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.randomBlanksRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
			this.selectedBlanksRadioButton = new Ixritra.GX.Controls.RadioButtonControl();
			this.numberOfRandomBlanksBox = new Ixritra.GX.Controls.EditIntControl();
			this.panelControl1.SuspendLayout();
			this.selectedStandards1Panel.SuspendLayout();
			this.selectedStandards2Panel.SuspendLayout();
			this.selectedDuplicatesPanel.SuspendLayout();
			this.selectedBlanksPanel.SuspendLayout();
			this.standardsGroupBox.SuspendLayout();
			this.duplicatesGroupBox.SuspendLayout();
			this.blanksGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Name = "panelControl1";
			// 
			// standardName1Label
			// 
			this.standardName1Label.BuddyControl = this.standardName1Box;
			resources.ApplyResources(this.standardName1Label, "standardName1Label");
			this.standardName1Label.Name = "standardName1Label";
			// 
			// standardName1Box
			// 
			resources.ApplyResources(this.standardName1Box, "standardName1Box");
			this.standardName1Box.DefaultValue = "";
			this.standardName1Box.ErrorProviderBuddy = null;
			this.standardName1Box.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.standardName1Box.Name = "standardName1Box";
			this.standardName1Box.Required = false;
			this.standardName1Box.UsePasswordChars = false;
			// 
			// standardName2Label
			// 
			this.standardName2Label.BuddyControl = this.standardName2Box;
			resources.ApplyResources(this.standardName2Label, "standardName2Label");
			this.standardName2Label.Name = "standardName2Label";
			// 
			// standardName2Box
			// 
			resources.ApplyResources(this.standardName2Box, "standardName2Box");
			this.standardName2Box.DefaultValue = "";
			this.standardName2Box.ErrorProviderBuddy = null;
			this.standardName2Box.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.standardName2Box.Name = "standardName2Box";
			this.standardName2Box.Required = false;
			this.standardName2Box.UsePasswordChars = false;
			// 
			// selectedStandards1Label
			// 
			this.selectedStandards1Label.BuddyControl = this.selectedStandards1Panel;
			resources.ApplyResources(this.selectedStandards1Label, "selectedStandards1Label");
			this.selectedStandards1Label.Name = "selectedStandards1Label";
			// 
			// selectedStandards1Panel
			// 
			this.selectedStandards1Panel.Controls.Add(this.secondSelectedStandard1);
			this.selectedStandards1Panel.Controls.Add(this.fifthSelectedStandard1);
			this.selectedStandards1Panel.Controls.Add(this.firstSelectedStandard1);
			this.selectedStandards1Panel.Controls.Add(this.fourthSelectedStandard1);
			this.selectedStandards1Panel.Controls.Add(this.thirdSelectedStandard1);
			this.selectedStandards1Panel.Controls.Add(this.labelControl1);
			this.selectedStandards1Panel.Controls.Add(this.labelControl2);
			this.selectedStandards1Panel.Controls.Add(this.labelControl3);
			this.selectedStandards1Panel.Controls.Add(this.labelControl4);
			resources.ApplyResources(this.selectedStandards1Panel, "selectedStandards1Panel");
			this.selectedStandards1Panel.Name = "selectedStandards1Panel";
			// 
			// secondSelectedStandard1
			// 
			resources.ApplyResources(this.secondSelectedStandard1, "secondSelectedStandard1");
			this.secondSelectedStandard1.DefaultValue = -2147483647;
			this.secondSelectedStandard1.ErrorProviderBuddy = this.selectedStandards1Panel;
			this.secondSelectedStandard1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.secondSelectedStandard1.MaximumLength = 32767;
			this.secondSelectedStandard1.MaximumValue = -2147483647;
			this.secondSelectedStandard1.MinimumValue = 0;
			this.secondSelectedStandard1.Name = "secondSelectedStandard1";
			this.secondSelectedStandard1.Required = false;
			// 
			// fifthSelectedStandard1
			// 
			resources.ApplyResources(this.fifthSelectedStandard1, "fifthSelectedStandard1");
			this.fifthSelectedStandard1.DefaultValue = -2147483647;
			this.fifthSelectedStandard1.ErrorProviderBuddy = this.selectedStandards1Panel;
			this.fifthSelectedStandard1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fifthSelectedStandard1.MaximumLength = 32767;
			this.fifthSelectedStandard1.MaximumValue = -2147483647;
			this.fifthSelectedStandard1.MinimumValue = 0;
			this.fifthSelectedStandard1.Name = "fifthSelectedStandard1";
			this.fifthSelectedStandard1.Required = false;
			// 
			// firstSelectedStandard1
			// 
			resources.ApplyResources(this.firstSelectedStandard1, "firstSelectedStandard1");
			this.firstSelectedStandard1.DefaultValue = -2147483647;
			this.firstSelectedStandard1.ErrorProviderBuddy = this.selectedStandards1Panel;
			this.firstSelectedStandard1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.firstSelectedStandard1.MaximumLength = 32767;
			this.firstSelectedStandard1.MaximumValue = -2147483647;
			this.firstSelectedStandard1.MinimumValue = 0;
			this.firstSelectedStandard1.Name = "firstSelectedStandard1";
			this.firstSelectedStandard1.Required = false;
			// 
			// fourthSelectedStandard1
			// 
			resources.ApplyResources(this.fourthSelectedStandard1, "fourthSelectedStandard1");
			this.fourthSelectedStandard1.DefaultValue = -2147483647;
			this.fourthSelectedStandard1.ErrorProviderBuddy = this.selectedStandards1Panel;
			this.fourthSelectedStandard1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fourthSelectedStandard1.MaximumLength = 32767;
			this.fourthSelectedStandard1.MaximumValue = -2147483647;
			this.fourthSelectedStandard1.MinimumValue = 0;
			this.fourthSelectedStandard1.Name = "fourthSelectedStandard1";
			this.fourthSelectedStandard1.Required = false;
			// 
			// thirdSelectedStandard1
			// 
			resources.ApplyResources(this.thirdSelectedStandard1, "thirdSelectedStandard1");
			this.thirdSelectedStandard1.DefaultValue = -2147483647;
			this.thirdSelectedStandard1.ErrorProviderBuddy = this.selectedStandards1Panel;
			this.thirdSelectedStandard1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.thirdSelectedStandard1.MaximumLength = 32767;
			this.thirdSelectedStandard1.MaximumValue = -2147483647;
			this.thirdSelectedStandard1.MinimumValue = 0;
			this.thirdSelectedStandard1.Name = "thirdSelectedStandard1";
			this.thirdSelectedStandard1.Required = false;
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// selectedStandards2Label
			// 
			this.selectedStandards2Label.BuddyControl = this.selectedStandards2Panel;
			resources.ApplyResources(this.selectedStandards2Label, "selectedStandards2Label");
			this.selectedStandards2Label.Name = "selectedStandards2Label";
			// 
			// selectedStandards2Panel
			// 
			this.selectedStandards2Panel.Controls.Add(this.secondSelectedStandard2);
			this.selectedStandards2Panel.Controls.Add(this.fifthSelectedStandard2);
			this.selectedStandards2Panel.Controls.Add(this.firstSelectedStandard2);
			this.selectedStandards2Panel.Controls.Add(this.fourthSelectedStandard2);
			this.selectedStandards2Panel.Controls.Add(this.thirdSelectedStandard2);
			this.selectedStandards2Panel.Controls.Add(this.labelControl14);
			this.selectedStandards2Panel.Controls.Add(this.labelControl15);
			this.selectedStandards2Panel.Controls.Add(this.labelControl16);
			this.selectedStandards2Panel.Controls.Add(this.labelControl17);
			resources.ApplyResources(this.selectedStandards2Panel, "selectedStandards2Panel");
			this.selectedStandards2Panel.Name = "selectedStandards2Panel";
			// 
			// secondSelectedStandard2
			// 
			resources.ApplyResources(this.secondSelectedStandard2, "secondSelectedStandard2");
			this.secondSelectedStandard2.DefaultValue = -2147483647;
			this.secondSelectedStandard2.ErrorProviderBuddy = this.selectedStandards2Panel;
			this.secondSelectedStandard2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.secondSelectedStandard2.MaximumLength = 32767;
			this.secondSelectedStandard2.MaximumValue = -2147483647;
			this.secondSelectedStandard2.MinimumValue = 0;
			this.secondSelectedStandard2.Name = "secondSelectedStandard2";
			this.secondSelectedStandard2.Required = false;
			// 
			// fifthSelectedStandard2
			// 
			resources.ApplyResources(this.fifthSelectedStandard2, "fifthSelectedStandard2");
			this.fifthSelectedStandard2.DefaultValue = -2147483647;
			this.fifthSelectedStandard2.ErrorProviderBuddy = this.selectedStandards2Panel;
			this.fifthSelectedStandard2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fifthSelectedStandard2.MaximumLength = 32767;
			this.fifthSelectedStandard2.MaximumValue = -2147483647;
			this.fifthSelectedStandard2.MinimumValue = 0;
			this.fifthSelectedStandard2.Name = "fifthSelectedStandard2";
			this.fifthSelectedStandard2.Required = false;
			// 
			// firstSelectedStandard2
			// 
			resources.ApplyResources(this.firstSelectedStandard2, "firstSelectedStandard2");
			this.firstSelectedStandard2.DefaultValue = -2147483647;
			this.firstSelectedStandard2.ErrorProviderBuddy = this.selectedStandards2Panel;
			this.firstSelectedStandard2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.firstSelectedStandard2.MaximumLength = 32767;
			this.firstSelectedStandard2.MaximumValue = -2147483647;
			this.firstSelectedStandard2.MinimumValue = 0;
			this.firstSelectedStandard2.Name = "firstSelectedStandard2";
			this.firstSelectedStandard2.Required = false;
			// 
			// fourthSelectedStandard2
			// 
			resources.ApplyResources(this.fourthSelectedStandard2, "fourthSelectedStandard2");
			this.fourthSelectedStandard2.DefaultValue = -2147483647;
			this.fourthSelectedStandard2.ErrorProviderBuddy = this.selectedStandards2Panel;
			this.fourthSelectedStandard2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fourthSelectedStandard2.MaximumLength = 32767;
			this.fourthSelectedStandard2.MaximumValue = -2147483647;
			this.fourthSelectedStandard2.MinimumValue = 0;
			this.fourthSelectedStandard2.Name = "fourthSelectedStandard2";
			this.fourthSelectedStandard2.Required = false;
			// 
			// thirdSelectedStandard2
			// 
			resources.ApplyResources(this.thirdSelectedStandard2, "thirdSelectedStandard2");
			this.thirdSelectedStandard2.DefaultValue = -2147483647;
			this.thirdSelectedStandard2.ErrorProviderBuddy = this.selectedStandards2Panel;
			this.thirdSelectedStandard2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.thirdSelectedStandard2.MaximumLength = 32767;
			this.thirdSelectedStandard2.MaximumValue = -2147483647;
			this.thirdSelectedStandard2.MinimumValue = 0;
			this.thirdSelectedStandard2.Name = "thirdSelectedStandard2";
			this.thirdSelectedStandard2.Required = false;
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// labelControl16
			// 
			resources.ApplyResources(this.labelControl16, "labelControl16");
			this.labelControl16.Name = "labelControl16";
			// 
			// labelControl17
			// 
			resources.ApplyResources(this.labelControl17, "labelControl17");
			this.labelControl17.Name = "labelControl17";
			// 
			// selectedDuplicatesPanel
			// 
			this.selectedDuplicatesPanel.Controls.Add(this.fifthSelectedDuplicate2);
			this.selectedDuplicatesPanel.Controls.Add(this.fifthSelectedDuplicate1);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl20);
			this.selectedDuplicatesPanel.Controls.Add(this.fourthSelectedDuplicate2);
			this.selectedDuplicatesPanel.Controls.Add(this.fourthSelectedDuplicate1);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl21);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl22);
			this.selectedDuplicatesPanel.Controls.Add(this.thirdSelectedDuplicate2);
			this.selectedDuplicatesPanel.Controls.Add(this.thirdSelectedDuplicate1);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl11);
			this.selectedDuplicatesPanel.Controls.Add(this.secondSelectedDuplicate2);
			this.selectedDuplicatesPanel.Controls.Add(this.secondSelectedDuplicate1);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl9);
			this.selectedDuplicatesPanel.Controls.Add(this.firstSelectedDuplicate2);
			this.selectedDuplicatesPanel.Controls.Add(this.firstSelectedDuplicate1);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl8);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl10);
			this.selectedDuplicatesPanel.Controls.Add(this.labelControl12);
			resources.ApplyResources(this.selectedDuplicatesPanel, "selectedDuplicatesPanel");
			this.selectedDuplicatesPanel.Name = "selectedDuplicatesPanel";
			// 
			// fifthSelectedDuplicate2
			// 
			resources.ApplyResources(this.fifthSelectedDuplicate2, "fifthSelectedDuplicate2");
			this.fifthSelectedDuplicate2.DefaultValue = -2147483647;
			this.fifthSelectedDuplicate2.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.fifthSelectedDuplicate2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fifthSelectedDuplicate2.MaximumLength = 32767;
			this.fifthSelectedDuplicate2.MaximumValue = -2147483647;
			this.fifthSelectedDuplicate2.MinimumValue = 0;
			this.fifthSelectedDuplicate2.Name = "fifthSelectedDuplicate2";
			this.fifthSelectedDuplicate2.Required = false;
			// 
			// fifthSelectedDuplicate1
			// 
			resources.ApplyResources(this.fifthSelectedDuplicate1, "fifthSelectedDuplicate1");
			this.fifthSelectedDuplicate1.DefaultValue = -2147483647;
			this.fifthSelectedDuplicate1.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.fifthSelectedDuplicate1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fifthSelectedDuplicate1.MaximumLength = 32767;
			this.fifthSelectedDuplicate1.MaximumValue = -2147483647;
			this.fifthSelectedDuplicate1.MinimumValue = 0;
			this.fifthSelectedDuplicate1.Name = "fifthSelectedDuplicate1";
			this.fifthSelectedDuplicate1.Required = false;
			// 
			// labelControl20
			// 
			resources.ApplyResources(this.labelControl20, "labelControl20");
			this.labelControl20.Name = "labelControl20";
			// 
			// fourthSelectedDuplicate2
			// 
			resources.ApplyResources(this.fourthSelectedDuplicate2, "fourthSelectedDuplicate2");
			this.fourthSelectedDuplicate2.DefaultValue = -2147483647;
			this.fourthSelectedDuplicate2.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.fourthSelectedDuplicate2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fourthSelectedDuplicate2.MaximumLength = 32767;
			this.fourthSelectedDuplicate2.MaximumValue = -2147483647;
			this.fourthSelectedDuplicate2.MinimumValue = 0;
			this.fourthSelectedDuplicate2.Name = "fourthSelectedDuplicate2";
			this.fourthSelectedDuplicate2.Required = false;
			// 
			// fourthSelectedDuplicate1
			// 
			resources.ApplyResources(this.fourthSelectedDuplicate1, "fourthSelectedDuplicate1");
			this.fourthSelectedDuplicate1.DefaultValue = -2147483647;
			this.fourthSelectedDuplicate1.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.fourthSelectedDuplicate1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fourthSelectedDuplicate1.MaximumLength = 32767;
			this.fourthSelectedDuplicate1.MaximumValue = -2147483647;
			this.fourthSelectedDuplicate1.MinimumValue = 0;
			this.fourthSelectedDuplicate1.Name = "fourthSelectedDuplicate1";
			this.fourthSelectedDuplicate1.Required = false;
			// 
			// labelControl21
			// 
			resources.ApplyResources(this.labelControl21, "labelControl21");
			this.labelControl21.Name = "labelControl21";
			// 
			// labelControl22
			// 
			resources.ApplyResources(this.labelControl22, "labelControl22");
			this.labelControl22.Name = "labelControl22";
			// 
			// thirdSelectedDuplicate2
			// 
			resources.ApplyResources(this.thirdSelectedDuplicate2, "thirdSelectedDuplicate2");
			this.thirdSelectedDuplicate2.DefaultValue = -2147483647;
			this.thirdSelectedDuplicate2.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.thirdSelectedDuplicate2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.thirdSelectedDuplicate2.MaximumLength = 32767;
			this.thirdSelectedDuplicate2.MaximumValue = -2147483647;
			this.thirdSelectedDuplicate2.MinimumValue = 0;
			this.thirdSelectedDuplicate2.Name = "thirdSelectedDuplicate2";
			this.thirdSelectedDuplicate2.Required = false;
			// 
			// thirdSelectedDuplicate1
			// 
			resources.ApplyResources(this.thirdSelectedDuplicate1, "thirdSelectedDuplicate1");
			this.thirdSelectedDuplicate1.DefaultValue = -2147483647;
			this.thirdSelectedDuplicate1.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.thirdSelectedDuplicate1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.thirdSelectedDuplicate1.MaximumLength = 32767;
			this.thirdSelectedDuplicate1.MaximumValue = -2147483647;
			this.thirdSelectedDuplicate1.MinimumValue = 0;
			this.thirdSelectedDuplicate1.Name = "thirdSelectedDuplicate1";
			this.thirdSelectedDuplicate1.Required = false;
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// secondSelectedDuplicate2
			// 
			resources.ApplyResources(this.secondSelectedDuplicate2, "secondSelectedDuplicate2");
			this.secondSelectedDuplicate2.DefaultValue = -2147483647;
			this.secondSelectedDuplicate2.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.secondSelectedDuplicate2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.secondSelectedDuplicate2.MaximumLength = 32767;
			this.secondSelectedDuplicate2.MaximumValue = -2147483647;
			this.secondSelectedDuplicate2.MinimumValue = 0;
			this.secondSelectedDuplicate2.Name = "secondSelectedDuplicate2";
			this.secondSelectedDuplicate2.Required = false;
			// 
			// secondSelectedDuplicate1
			// 
			resources.ApplyResources(this.secondSelectedDuplicate1, "secondSelectedDuplicate1");
			this.secondSelectedDuplicate1.DefaultValue = -2147483647;
			this.secondSelectedDuplicate1.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.secondSelectedDuplicate1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.secondSelectedDuplicate1.MaximumLength = 32767;
			this.secondSelectedDuplicate1.MaximumValue = -2147483647;
			this.secondSelectedDuplicate1.MinimumValue = 0;
			this.secondSelectedDuplicate1.Name = "secondSelectedDuplicate1";
			this.secondSelectedDuplicate1.Required = false;
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// firstSelectedDuplicate2
			// 
			resources.ApplyResources(this.firstSelectedDuplicate2, "firstSelectedDuplicate2");
			this.firstSelectedDuplicate2.DefaultValue = -2147483647;
			this.firstSelectedDuplicate2.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.firstSelectedDuplicate2.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.firstSelectedDuplicate2.MaximumLength = 32767;
			this.firstSelectedDuplicate2.MaximumValue = -2147483647;
			this.firstSelectedDuplicate2.MinimumValue = 0;
			this.firstSelectedDuplicate2.Name = "firstSelectedDuplicate2";
			this.firstSelectedDuplicate2.Required = false;
			// 
			// firstSelectedDuplicate1
			// 
			resources.ApplyResources(this.firstSelectedDuplicate1, "firstSelectedDuplicate1");
			this.firstSelectedDuplicate1.DefaultValue = -2147483647;
			this.firstSelectedDuplicate1.ErrorProviderBuddy = this.selectedDuplicatesPanel;
			this.firstSelectedDuplicate1.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.firstSelectedDuplicate1.MaximumLength = 32767;
			this.firstSelectedDuplicate1.MaximumValue = -2147483647;
			this.firstSelectedDuplicate1.MinimumValue = 0;
			this.firstSelectedDuplicate1.Name = "firstSelectedDuplicate1";
			this.firstSelectedDuplicate1.Required = false;
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// labelControl12
			// 
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// selectedBlanksPanel
			// 
			this.selectedBlanksPanel.Controls.Add(this.fifthSelectedBlank);
			this.selectedBlanksPanel.Controls.Add(this.labelControl13);
			this.selectedBlanksPanel.Controls.Add(this.secondSelectedBlank);
			this.selectedBlanksPanel.Controls.Add(this.firstSelectedBlank);
			this.selectedBlanksPanel.Controls.Add(this.fourthSelectedBlank);
			this.selectedBlanksPanel.Controls.Add(this.thirdSelectedBlank);
			this.selectedBlanksPanel.Controls.Add(this.labelControl5);
			this.selectedBlanksPanel.Controls.Add(this.labelControl6);
			this.selectedBlanksPanel.Controls.Add(this.labelControl7);
			resources.ApplyResources(this.selectedBlanksPanel, "selectedBlanksPanel");
			this.selectedBlanksPanel.Name = "selectedBlanksPanel";
			// 
			// fifthSelectedBlank
			// 
			resources.ApplyResources(this.fifthSelectedBlank, "fifthSelectedBlank");
			this.fifthSelectedBlank.DefaultValue = -2147483647;
			this.fifthSelectedBlank.ErrorProviderBuddy = this.selectedBlanksPanel;
			this.fifthSelectedBlank.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fifthSelectedBlank.MaximumLength = 32767;
			this.fifthSelectedBlank.MaximumValue = -2147483647;
			this.fifthSelectedBlank.MinimumValue = 0;
			this.fifthSelectedBlank.Name = "fifthSelectedBlank";
			this.fifthSelectedBlank.Required = false;
			// 
			// labelControl13
			// 
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// secondSelectedBlank
			// 
			resources.ApplyResources(this.secondSelectedBlank, "secondSelectedBlank");
			this.secondSelectedBlank.DefaultValue = -2147483647;
			this.secondSelectedBlank.ErrorProviderBuddy = this.selectedBlanksPanel;
			this.secondSelectedBlank.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.secondSelectedBlank.MaximumLength = 32767;
			this.secondSelectedBlank.MaximumValue = -2147483647;
			this.secondSelectedBlank.MinimumValue = 0;
			this.secondSelectedBlank.Name = "secondSelectedBlank";
			this.secondSelectedBlank.Required = false;
			// 
			// firstSelectedBlank
			// 
			resources.ApplyResources(this.firstSelectedBlank, "firstSelectedBlank");
			this.firstSelectedBlank.DefaultValue = -2147483647;
			this.firstSelectedBlank.ErrorProviderBuddy = this.selectedBlanksPanel;
			this.firstSelectedBlank.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.firstSelectedBlank.MaximumLength = 32767;
			this.firstSelectedBlank.MaximumValue = -2147483647;
			this.firstSelectedBlank.MinimumValue = 0;
			this.firstSelectedBlank.Name = "firstSelectedBlank";
			this.firstSelectedBlank.Required = false;
			// 
			// fourthSelectedBlank
			// 
			resources.ApplyResources(this.fourthSelectedBlank, "fourthSelectedBlank");
			this.fourthSelectedBlank.DefaultValue = -2147483647;
			this.fourthSelectedBlank.ErrorProviderBuddy = this.selectedBlanksPanel;
			this.fourthSelectedBlank.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.fourthSelectedBlank.MaximumLength = 32767;
			this.fourthSelectedBlank.MaximumValue = -2147483647;
			this.fourthSelectedBlank.MinimumValue = 0;
			this.fourthSelectedBlank.Name = "fourthSelectedBlank";
			this.fourthSelectedBlank.Required = false;
			// 
			// thirdSelectedBlank
			// 
			resources.ApplyResources(this.thirdSelectedBlank, "thirdSelectedBlank");
			this.thirdSelectedBlank.DefaultValue = -2147483647;
			this.thirdSelectedBlank.ErrorProviderBuddy = this.selectedBlanksPanel;
			this.thirdSelectedBlank.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.thirdSelectedBlank.MaximumLength = 32767;
			this.thirdSelectedBlank.MaximumValue = -2147483647;
			this.thirdSelectedBlank.MinimumValue = 0;
			this.thirdSelectedBlank.Name = "thirdSelectedBlank";
			this.thirdSelectedBlank.Required = false;
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// standardsGroupBox
			// 
			resources.ApplyResources(this.standardsGroupBox, "standardsGroupBox");
			this.standardsGroupBox.Controls.Add(this.selectedStandards2Panel);
			this.standardsGroupBox.Controls.Add(this.selectedStandards1Panel);
			this.standardsGroupBox.Controls.Add(this.standardName1Label);
			this.standardsGroupBox.Controls.Add(this.standardName1Box);
			this.standardsGroupBox.Controls.Add(this.standardName2Box);
			this.standardsGroupBox.Controls.Add(this.standardName2Label);
			this.standardsGroupBox.Controls.Add(this.selectedStandards1Label);
			this.standardsGroupBox.Controls.Add(this.selectedStandards2Label);
			this.standardsGroupBox.Name = "standardsGroupBox";
			this.standardsGroupBox.TabStop = false;
			// 
			// duplicatesGroupBox
			// 
			resources.ApplyResources(this.duplicatesGroupBox, "duplicatesGroupBox");
			this.duplicatesGroupBox.Controls.Add(this.randomDuplicatesRadioButton);
			this.duplicatesGroupBox.Controls.Add(this.selectedDuplicatesRadioButton);
			this.duplicatesGroupBox.Controls.Add(this.numberOfRandomDuplicatesBox);
			this.duplicatesGroupBox.Controls.Add(this.selectedDuplicatesPanel);
			this.duplicatesGroupBox.Name = "duplicatesGroupBox";
			this.duplicatesGroupBox.TabStop = false;
			// 
			// randomDuplicatesRadioButton
			// 
			resources.ApplyResources(this.randomDuplicatesRadioButton, "randomDuplicatesRadioButton");
			this.randomDuplicatesRadioButton.BuddyControl = this.numberOfRandomDuplicatesBox;
			this.randomDuplicatesRadioButton.EnumValue = -2147483647;
			this.randomDuplicatesRadioButton.ErrorProviderBuddy = null;
			this.randomDuplicatesRadioButton.Name = "randomDuplicatesRadioButton";
			this.randomDuplicatesRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.randomDuplicatesRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// selectedDuplicatesRadioButton
			// 
			resources.ApplyResources(this.selectedDuplicatesRadioButton, "selectedDuplicatesRadioButton");
			this.selectedDuplicatesRadioButton.BuddyControl = this.selectedDuplicatesPanel;
			this.selectedDuplicatesRadioButton.Checked = true;
			this.selectedDuplicatesRadioButton.EnumValue = -2147483647;
			this.selectedDuplicatesRadioButton.ErrorProviderBuddy = null;
			this.selectedDuplicatesRadioButton.Name = "selectedDuplicatesRadioButton";
			this.selectedDuplicatesRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.selectedDuplicatesRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.selectedDuplicatesRadioButton.CheckedChanged += new System.EventHandler(this.selectedDuplicatesRadioButton_CheckedChanged);
			// 
			// numberOfRandomDuplicatesBox
			// 
			resources.ApplyResources(this.numberOfRandomDuplicatesBox, "numberOfRandomDuplicatesBox");
			this.numberOfRandomDuplicatesBox.DefaultValue = -2147483647;
			this.numberOfRandomDuplicatesBox.ErrorProviderBuddy = null;
			this.numberOfRandomDuplicatesBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.numberOfRandomDuplicatesBox.MaximumLength = 32767;
			this.numberOfRandomDuplicatesBox.MaximumValue = 5;
			this.numberOfRandomDuplicatesBox.MinimumValue = 1;
			this.numberOfRandomDuplicatesBox.MinimumValueInclusive = false;
			this.numberOfRandomDuplicatesBox.Name = "numberOfRandomDuplicatesBox";
			this.numberOfRandomDuplicatesBox.Required = false;
			// 
			// blanksGroupBox
			// 
			resources.ApplyResources(this.blanksGroupBox, "blanksGroupBox");
			this.blanksGroupBox.Controls.Add(this.randomBlanksRadioButton);
			this.blanksGroupBox.Controls.Add(this.selectedBlanksRadioButton);
			this.blanksGroupBox.Controls.Add(this.numberOfRandomBlanksBox);
			this.blanksGroupBox.Controls.Add(this.selectedBlanksPanel);
			this.blanksGroupBox.Name = "blanksGroupBox";
			this.blanksGroupBox.TabStop = false;
			// 
			// randomBlanksRadioButton
			// 
			resources.ApplyResources(this.randomBlanksRadioButton, "randomBlanksRadioButton");
			this.randomBlanksRadioButton.BuddyControl = this.numberOfRandomBlanksBox;
			this.randomBlanksRadioButton.EnumValue = -2147483647;
			this.randomBlanksRadioButton.ErrorProviderBuddy = null;
			this.randomBlanksRadioButton.Name = "randomBlanksRadioButton";
			this.randomBlanksRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.randomBlanksRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// selectedBlanksRadioButton
			// 
			resources.ApplyResources(this.selectedBlanksRadioButton, "selectedBlanksRadioButton");
			this.selectedBlanksRadioButton.BuddyControl = this.selectedBlanksPanel;
			this.selectedBlanksRadioButton.Checked = true;
			this.selectedBlanksRadioButton.EnumValue = -2147483647;
			this.selectedBlanksRadioButton.ErrorProviderBuddy = null;
			this.selectedBlanksRadioButton.Name = "selectedBlanksRadioButton";
			this.selectedBlanksRadioButton.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.selectedBlanksRadioButton.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.selectedBlanksRadioButton.CheckedChanged += new System.EventHandler(this.selectedBlanksRadioButton_CheckedChanged);
			// 
			// numberOfRandomBlanksBox
			// 
			resources.ApplyResources(this.numberOfRandomBlanksBox, "numberOfRandomBlanksBox");
			this.numberOfRandomBlanksBox.DefaultValue = -2147483647;
			this.numberOfRandomBlanksBox.ErrorProviderBuddy = null;
			this.numberOfRandomBlanksBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SourceAndChildren;
			this.numberOfRandomBlanksBox.MaximumLength = 32767;
			this.numberOfRandomBlanksBox.MaximumValue = 5;
			this.numberOfRandomBlanksBox.MinimumValue = 1;
			this.numberOfRandomBlanksBox.MinimumValueInclusive = false;
			this.numberOfRandomBlanksBox.Name = "numberOfRandomBlanksBox";
			this.numberOfRandomBlanksBox.Required = false;
			// 
			// AddQAQCSamples
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.blanksGroupBox);
			this.Controls.Add(this.duplicatesGroupBox);
			this.Controls.Add(this.standardsGroupBox);
			this.Controls.Add(this.panelControl1);
			this.HelpTopicID = "selrivan.Ixritra_GX_Geochemistry_AddQAQCSamples";
			this.Name = "AddQAQCSamples";
			this.panelControl1.ResumeLayout(false);
			this.selectedStandards1Panel.ResumeLayout(false);
			this.selectedStandards1Panel.PerformLayout();
			this.selectedStandards2Panel.ResumeLayout(false);
			this.selectedStandards2Panel.PerformLayout();
			this.selectedDuplicatesPanel.ResumeLayout(false);
			this.selectedDuplicatesPanel.PerformLayout();
			this.selectedBlanksPanel.ResumeLayout(false);
			this.selectedBlanksPanel.PerformLayout();
			this.standardsGroupBox.ResumeLayout(false);
			this.standardsGroupBox.PerformLayout();
			this.duplicatesGroupBox.ResumeLayout(false);
			this.duplicatesGroupBox.PerformLayout();
			this.blanksGroupBox.ResumeLayout(false);
			this.blanksGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
