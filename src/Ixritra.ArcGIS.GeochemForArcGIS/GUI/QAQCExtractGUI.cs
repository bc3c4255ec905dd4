/*
 * A dialog that lets the user pick a merged dataset or survey feature and copy its QA/QC standard
 * or duplicate samples into a new table. The private constructor fills the combo box from the
 * workspace and maps each display string to its Survey and SystemObj through two dictionaries. The
 * public constructor then sets the mode, preselects an entry and sets the title. OK calls
 * DoExtract, which picks ExtractStandard or ExtractDuplicate by mode, and the dialog closes with
 * OK only when that returns true. The static RegTest methods run the same workspace steps with no
 * dialog and no messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.GUI
{
	public class QAQCExtractGUI : HelpForm
	{
		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.PanelControl panelControl1;
		public Ixritra.GX.Controls.ButtonControl btnCancel;
		public Ixritra.GX.Controls.ButtonControl btnOK;
		public Ixritra.GX.Controls.BetterComboBox cbDataset;

		/// <summary>
		/// Extraction mode. The public constructor always overwrites this, and any value other than
		/// SurveyStandard is handled as duplicates.
		/// </summary>
		private Ixritra.Geochemistry.Utilities.SystemInfoType systemInfoType = Ixritra.Geochemistry.Utilities.SystemInfoType.SurveyStandard;
		/// <summary>
		/// Keyed by the combo item text. Every item added to cbDataset gets the same key in both
		/// dictionaries, so a selected item's text resolves in either one.
		/// </summary>
		private Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();
		private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();

		/// <summary>
		/// Shared setup, run through this() before the public constructor. If no workspace is
		/// returned, the combo stays empty and OK only asks for a selection.
		/// </summary>
		private QAQCExtractGUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
			if (workspace != null)
			{
				List<Survey> surveyList = workspace.GetAllSurvey();
				List<SystemObj> systemobjList;
				foreach (Survey survey in surveyList)
				{
					// Both merged datasets and survey features are offered, each listed as
					// "Description [SurveyName]"; that text is the key into both dictionaries, and
					// later entries with the same text get a numbered suffix so each resolves to
					// its own SystemObj.
					systemobjList = workspace.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
					// The merged-data list is extended in place with the survey features, so both
					// kinds appear under the same survey.
					systemobjList.AddRange(workspace.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID));

					foreach (SystemObj systemobj in systemobjList)
					{
						string jobStr = UniqueKey(string.Format("{0} [{1}]", systemobj.Description, survey.Name));
						surveydict[jobStr] = survey;
						systemobjdict[jobStr] = systemobj;
						this.cbDataset.Items.Add(jobStr);
					}

					// Runs once per survey, after that survey's items are added, so the drop-down
					// width fits the items added so far.
					this.cbDataset.UpdateDropDownWidth();

				}
			}
			else
			{
				MessageBoxGUI.Show(null, @"Operation to import ASCII assay data stopped.", @"Unable to connect to database", @"You may restart the application", null, MessageType.Warning);
                
			}

			// Replaces the "OK" caption set in InitializeComponent. The button still runs the
			// extraction.
			this.btnOK.Text = @"Next";

		}

		/// <summary>
		/// Items already exist from this(), so the search below can find the requested table.
		/// </summary>
		public QAQCExtractGUI(Survey survey, String tablename, Ixritra.Geochemistry.Utilities.SystemInfoType systeminfotype) : this()
		{
			this.systemInfoType = systeminfotype;
			if (survey != null && !string.IsNullOrEmpty(tablename))
			{
				// The first item whose SystemObj belongs to this survey and whose Name equals
				// tablename is selected. The comparison is case-sensitive. If nothing matches, no
				// item is selected.
				for (int i = 0; i < this.cbDataset.Items.Count; i++)
				{
					string jobStr = cbDataset.Items[i].ToString();
					SystemObj systemobj = systemobjdict[jobStr];

					if (systemobj.RefID == survey.ID && systemobj.Name.Equals(tablename))
					{
						this.cbDataset.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				// With no survey or table given, the first item is selected when the list has any.
				if (cbDataset.Items.Count > 0)
				{
					this.cbDataset.SelectedIndex = 0;
				}
			}

			if (systeminfotype == Ixritra.Geochemistry.Utilities.SystemInfoType.SurveyStandard)
				this.Text = @"Extract Standards";
			else
				this.Text = @"Extract Duplicates";
		}

		/// <summary>
		/// Appends " (n)" from 2 upward until the key is free. For example, if "Assays [North]" is
		/// taken, this returns "Assays [North] (2)", and a third such entry gets "(3)". Checking
		/// systemobjdict alone is enough because both dictionaries receive the same keys.
		/// </summary>
		private string UniqueKey(string key)
		{
			string unique = key;
			for (int n = 2; systemobjdict.ContainsKey(unique); n++)
				unique = key + " (" + n + ")";
			return unique;
		}

		/// <summary>
		/// Read this only while an item is selected. The item text is the dictionary key.
		/// </summary>
		public Survey CurrentSurvey
		{
			get
			{
				return this.surveydict[cbDataset.SelectedItem.ToString()];
			}
		}

		public String CurrentTable
		{
			get
			{
				return this.systemobjdict[cbDataset.SelectedItem.ToString()].Name; ;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog. Returning without setting it keeps the
		/// dialog open for another choice.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cbDataset.SelectedItem == null)
			{
				MessageBox.Show("Please select a dataset.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (!DoExtract())
			{
				return;
			}

			this.DialogResult = DialogResult.OK;
		}

		private bool DoExtract()
		{
			if (systemInfoType == Ixritra.Geochemistry.Utilities.SystemInfoType.SurveyStandard)
			{
				return ExtractStandard();
			}
			else
			{
				return ExtractDuplicate();
			}
		}

		/// <summary>
		/// Steps, in order: check that standards exist, create the extracted table, copy the
		/// sub-assay rows, replace the survey's standard registration, then report. Returns false
		/// when there are no standards, the extraction fails or there is no workspace.
		/// </summary>
		private bool ExtractStandard()
		{
			Survey survey = surveydict[cbDataset.SelectedItem.ToString()];
			string tablename = systemobjdict[cbDataset.SelectedItem.ToString()].Name; ;
			IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
			if (workspace != null)
			{
				// An empty list stops here with a warning, because the standards were either never
				// present or already extracted.
				List<Element> elementSQC = workspace.GetStandardOfSurvey(survey, tablename);
				if (elementSQC.Count > 0)
				{
					// The new table name is the configured "standard" prefix plus the survey name,
					// passed through GetValidateTableName.
					String newName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["standard"] + survey.Name);
					
					if (workspace.ExtractStandard(survey, tablename, newName))
					{
						// Sub-assay rows under the new name are cleared before the source rows are
						// read, and again before they are written. Rewriting the same target
						// therefore does not leave earlier copies behind.
						workspace.DeleteSubAssayOfSurvey(survey, newName);
						List<Assay> subAssayList = workspace.GetSubAssayOfSurvey(survey, tablename);
						
						foreach (Assay assay in subAssayList)
						{
							// Each source sub-assay row gets its ID set to 0 and is retagged to
							// the new table. The same objects are then written by CreateBulkAssay.
							assay.ID = 0;
							assay.AssaySurvey = survey;
							assay.TableName = newName;
						}

						workspace.DeleteSubAssayOfSurvey(survey, newName);
						workspace.CreateBulkAssay(subAssayList);

						// Earlier standard registrations for this survey are deleted so that only
						// the one created below refers to an extracted table.
						List<SystemObj> systemobjList = workspace.GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), survey.ID);

						foreach (SystemObj systemobj in systemobjList)
						{
							if (systemobj.RefID == survey.ID)
							{
								workspace.DeleteSystemObj(systemobj);
							}
						}

						SystemObj newsystemobj = new SystemObj(0, tablename, "Standards", null, false, string.Empty, SystemInfoType.SurveyStandard.ToString(), survey.ID, "tablename", newName, DateTime.Now);
						workspace.CreateSystemObj(newsystemobj);

						// Only the first registration is used, because both branches break. If the
						// list is empty, no message is shown but the method still returns true.
						List<SystemObj> systemobjList2 = workspace.GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), survey.ID);

						foreach (SystemObj systemobj in systemobjList2)
						{
							elementSQC = workspace.GetAssayElementOfSurvey(survey, systemobj.Value);

							// The count comes from the table named by the registration's Value. A
							// count of 1 gets the singular wording. Zero and larger counts use the
							// plural message.
							if (elementSQC.Count == 1)
							{
								MessageBox.Show("Successfully extracted one standard.", "Extract Standards");
								break;
							}
							else
							{
								MessageBox.Show(@"Successfully extracted " + elementSQC.Count + " standards.", @"Extract Standards");
								break;
							}
						}
					}
					else
					{
						MessageBox.Show("Error extracting standards.", "Extract Standards", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
				}
				else
				{
					String message = "No standards were found. Either none were originally present in the merged data, or they have already been extracted.\n\r";
					message += "If you need to re-extract the standards you must create a new merged data set from the original location and assay data.";
					MessageBox.Show(message, "Extract Standards", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}

			}
			else
			{
				MessageBoxGUI.Show(null, @"Operation to import ASCII assay data stopped.", @"Unable to connect to database", @"You may restart the application", null, MessageType.Warning);
                return false;
            }

            return true;

		}

		/// <summary>
		/// Same sequence as ExtractStandard, using the duplicate prefix and SurveyDuplicate
		/// registrations.
		/// </summary>
		private bool ExtractDuplicate()
		{
			Survey survey = surveydict[cbDataset.SelectedItem.ToString()];
			string tablename = systemobjdict[cbDataset.SelectedItem.ToString()].Name;
			IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();
			if (workspace != null)
			{
				List<Element> elementSQC = workspace.GetListOfDuplicatesRowsInSurvey(survey, tablename);
				// The duplicate count is kept here because elementSQC is reassigned later to the
				// element list of the extracted table.
				int count = elementSQC.Count;
				if (count > 0)
				{
					String newName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["duplicate"] + survey.Name);
					
					if (workspace.ExtractDuplicate(survey, tablename, newName))
					{
						workspace.DeleteSubAssayOfSurvey(survey, newName);
						List<Assay> subAssayList = workspace.GetSubAssayOfSurvey(survey, tablename);
						foreach (Assay assay in subAssayList)
						{
							assay.ID = 0;
							assay.AssaySurvey = survey;
							assay.TableName = newName;
						}

						workspace.DeleteSubAssayOfSurvey(survey, newName);
						workspace.CreateBulkAssay(subAssayList);

						List<SystemObj> systemobjList = workspace.GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);

						foreach (SystemObj systemobj in systemobjList)
						{
							if (systemobj.RefID == survey.ID)
							{
								workspace.DeleteSystemObj(systemobj);
							}
						}
						SystemObj newsystemobj = new SystemObj(0, tablename, "Duplicates", null, false, string.Empty, SystemInfoType.SurveyDuplicate.ToString(), survey.ID, "tablename", newName, DateTime.Now);
						workspace.CreateSystemObj(newsystemobj);
						List<SystemObj> systemobjList2 = workspace.GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);

						foreach (SystemObj systemobj in systemobjList2)
						{
							elementSQC = workspace.GetAssayElementOfSurvey(survey, systemobj.Value);
							// This choice uses the count taken before extraction, not the size of
							// the new table.
							if (count == 1)
							{
								MessageBox.Show(@"Successfully extracted one duplicate sample", @"Extract Duplicates");
								break;
							}
							else
							{
								// The extracted table holds the duplicates plus their originals.
								// For example, 3 duplicates and 10 elements gives "3 duplicate
								// samples and copied 7 original samples".
								string message = @"Successfully extracted " + count + " duplicate samples and copied " + (elementSQC.Count - count) + " original samples.";
								MessageBox.Show(message, @"Extract Duplicates");
								break;
							}
						}

					}
					else
					{
						MessageBox.Show(@"Error extracting duplicates.", @"Extract Duplicates", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
				}
				else
				{
					String message = "No duplicates were found. Either none were originally present in the merged data, or they have already been extracted.\n\r";
					message += @"If you need to re-extract the duplicates you must create a new merged data set from the original location and assay data.";
					MessageBox.Show(message, "Extract Duplicates", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}

			}
			else
			{
				MessageBoxGUI.Show(null, @"Operation to import ASCII assay data stopped.", @"Unable to connect to database", @"You may restart the application", null, MessageType.Warning);
                return false;
            }

            return true;
		}


		/// <summary>
		/// Static entry point with the same mode rule as DoExtract: anything other than
		/// SurveyStandard goes to the duplicate path.
		/// </summary>
		public static void RegTestDoExtract(Survey survey, String tablename, Ixritra.Geochemistry.Utilities.SystemInfoType systeminfotype)
		{
			if (systeminfotype == Ixritra.Geochemistry.Utilities.SystemInfoType.SurveyStandard)
			{
				RegTestExtractStandard(survey, tablename);
			}
			else
			{
				RegTestExtractDuplicate(survey, tablename);
			}
		}



		/// <summary>
		/// Same workspace steps as ExtractStandard, without the final count. Nothing is shown or
		/// returned, so a failure leaves no signal.
		/// </summary>
		private static void RegTestExtractStandard(Survey survey, String tablename)
		{
			IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();

			List<Element> elementSQC = workspace.GetStandardOfSurvey(survey, tablename);
			if (elementSQC.Count > 0)
			{
				String newName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["standard"] + survey.Name);
				if (workspace.ExtractStandard(survey, tablename, newName))
				{
					workspace.DeleteSubAssayOfSurvey(survey, newName);
					List<Assay> subAssayList = workspace.GetSubAssayOfSurvey(survey, tablename);
					foreach (Assay assay in subAssayList)
					{
						assay.ID = 0;
						assay.AssaySurvey = survey;
						assay.TableName = newName;
					}

					workspace.DeleteSubAssayOfSurvey(survey, newName);
					workspace.CreateBulkAssay(subAssayList);

					
					List<SystemObj> systemobjList = workspace.GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), survey.ID);

					foreach (SystemObj systemobj in systemobjList)
					{
						if (systemobj.RefID == survey.ID)
						{
							workspace.DeleteSystemObj(systemobj);
						}
					}
					SystemObj newsystemobj = new SystemObj(0, tablename, "Standards", null, false, string.Empty, SystemInfoType.SurveyStandard.ToString(), survey.ID, "tablename", newName, DateTime.Now);
					workspace.CreateSystemObj(newsystemobj);
				}

			}
		}


		/// <summary>
		/// Duplicate counterpart of RegTestExtractStandard, with the same silent behaviour.
		/// </summary>
		private static void RegTestExtractDuplicate(Survey survey, String tablename)
		{
			IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();

			List<Element> elementSQC = workspace.GetListOfDuplicatesRowsInSurvey(survey, tablename);
			if (elementSQC.Count > 0)
			{
				String newName = workspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["duplicate"] + survey.Name);
				if (workspace.ExtractDuplicate(survey, tablename, newName))
				{
					workspace.DeleteSubAssayOfSurvey(survey, newName);
					List<Assay> subAssayList = workspace.GetSubAssayOfSurvey(survey, tablename);
					foreach (Assay assay in subAssayList)
					{
						assay.ID = 0;
						assay.AssaySurvey = survey;
						assay.TableName = newName;
					}

					workspace.DeleteSubAssayOfSurvey(survey, newName);
					workspace.CreateBulkAssay(subAssayList);
					
					List<SystemObj> systemobjList = workspace.GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);

					foreach (SystemObj systemobj in systemobjList)
					{
						if (systemobj.RefID == survey.ID)
						{
							workspace.DeleteSystemObj(systemobj);
						}
					}
					SystemObj newsystemobj = new SystemObj(0, tablename, "Duplicates", null, false, string.Empty, SystemInfoType.SurveyDuplicate.ToString(), survey.ID, "tablename", newName, DateTime.Now);
					workspace.CreateSystemObj(newsystemobj);

				}

			}
		}

		/// <summary>
		/// The designer container is disposed only when disposing is true and it exists. The base
		/// form handles the rest.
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
		/// Designer layout. AcceptButton makes Enter trigger btnOK, and Escape maps to btnCancel,
		/// whose DialogResult is Cancel. The title set here is replaced by the public constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbDataset = new Ixritra.GX.Controls.BetterComboBox();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
			this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.btnOK = new Ixritra.GX.Controls.ButtonControl();
			System.Windows.Forms.Label lblDataset = new System.Windows.Forms.Label();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDataset
			// 
			lblDataset.AutoSize = true;
			lblDataset.Location = new System.Drawing.Point(12, 9);
			lblDataset.Name = "lblDataset";
			lblDataset.Size = new System.Drawing.Size(84, 13);
			lblDataset.TabIndex = 73;
			lblDataset.Text = "Merged dataset:";
			// 
			// cbDataset
			// 
			this.cbDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbDataset.Location = new System.Drawing.Point(102, 6);
			this.cbDataset.Name = "cbDataset";
			this.cbDataset.Size = new System.Drawing.Size(220, 21);
			this.cbDataset.TabIndex = 0;
			// 
			// panelControl1
			// 
			this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Location = new System.Drawing.Point(0, 30);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(343, 47);
			this.panelControl1.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(248, 12);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Location = new System.Drawing.Point(169, 12);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
			this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// QAQCExtractGUI
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(342, 76);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.cbDataset);
			this.Controls.Add(lblDataset);
			this.HelpTopicID = "geogxnet.gfa_qa_extract";
			this.Name = "QAQCExtractGUI";
			this.ShowIcon = false;
			this.Text = "Extract Standards";
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
