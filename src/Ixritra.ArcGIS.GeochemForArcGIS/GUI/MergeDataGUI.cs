/*
 * A Windows Forms dialog that merges a survey's location data with one of its assay datasets into
 * a new, named merge dataset. It then copies the assay's sub-assay records onto the merge table
 * and can write a text report of unmatched samples. Picking a survey loads its location dataset
 * and lists its AssayResult and AssayResultLeveling datasets, and the dictionaries map each listed
 * description to its table name and kind. OK first validates the input: base checks, a location
 * dataset, an assay dataset and an unused merge name. It then saves the name to the INI settings
 * and runs DoMergeData, which reports progress through the workspace's OnProcessState event and
 * CSYS progress calls. The survey field must be set before LoadData, validation or the merge runs,
 * since each of them queries by survey.ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using GeoEngine.Core.GXNet;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Data;

namespace Ixritra.Geochemistry.GUI
{
	public class MergeDataGUI : ParamBaseForm
	{
		/// <summary>
		/// The survey whose datasets are listed and merged. It is replaced whenever cbSurvey's
		/// selection changes, and it stays null until a survey is selected.
		/// </summary>
		Survey survey;
		/// <summary>
		/// Matches the visible description, which is a key of assayDatasetdic, not the table name.
		/// It only has an effect after LoadData has filled the list.
		/// </summary>
		public string AssayDatasetName
		{
			set
			{
				// A name that is not in the list leaves the current selection unchanged.
				for (int i = 0; i < cbAssayDataSet.Items.Count; i++)
				{
					if (cbAssayDataSet.Items[i].ToString().Equals(value))
					{
						cbAssayDataSet.SelectedIndex = i;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Replaces the default name "Merged" that the constructor sets.
		/// </summary>
		public string MergeDatasetName
		{
			set
			{
				txtMergeDataSet.SetValue(value);
			}
		}

		/// <summary>
		/// Keyed by survey name, matching the text of the cbSurvey items so the selection-changed
		/// handler can look the survey up.
		/// </summary>
		Dictionary<string, Survey> surveydict = new Dictionary<string, Survey>();
		/// <summary>
		/// This and assayDatasetTypedic share the same keys, the descriptions shown in
		/// cbAssayDataSet, and LoadData clears and refills them together.
		/// </summary>
		Dictionary<string, string> assayDatasetdic = new Dictionary<string, string>();//<desri,tablename>
		Dictionary<string, string> assayDatasetTypedic = new Dictionary<string, string>();//<desri,type>

		/// <summary>
		/// Fills the survey list but selects nothing, so no dataset is loaded and OK keeps its
		/// designer state until a survey is picked.
		/// </summary>
		private MergeDataGUI()
		{
			InitializeComponent();
			btnOK.Click += btnOK_Click;
			btnCancel.Click += btnCancel_Click;
			IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();
			// Only the first project is used; a workspace with no project leaves the survey list
			// empty.
			List<Project> projects = dsw.GetAllProject();
			Project p = projects.Count > 0 ? projects[0] : null;
			List<Survey> surveys = p != null ? dsw.GetSurveyOfProject(p) : new List<Survey>();
			foreach (Survey item in surveys)
			{
				// Survey names are dictionary keys, so two surveys with the same name make Add
				// throw.
				surveydict.Add(item.Name, item);
				cbSurvey.Items.Add(item.Name);
			}
			cbSurvey.UpdateDropDownWidth();
			txtMergeDataSet.SetValue("Merged");
		}
		/// <summary>
		/// Setting SelectedIndex below raises cbSurvey_SelectedIndexChanged, which replaces survey
		/// from surveydict and runs LoadData. If no item matches, LoadData does not run and the
		/// lists stay empty.
		/// </summary>
		public MergeDataGUI(Survey survey) : this()
		{
			this.survey = survey;
			for (int i = 0; i < cbSurvey.Items.Count; i++)
			{
				if (cbSurvey.Items[i].ToString().Equals(survey.Name))
				{
					cbSurvey.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the assay list for the current survey and clears any leftover duplicate-name
		/// error before the user edits again.
		/// </summary>
		private void LoadData()
		{
			txtSurveyDataSet.Text = string.Empty;
			ControlErrorProvider.SetError(this.txtMergeDataSet, "");
			cbAssayDataSet.Items.Clear();
			assayDatasetdic.Clear();
			assayDatasetTypedic.Clear();
			IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();
			SystemObj obj = null;
			// Only the first SurveyData object for the survey is used, and its name stands for the
			// location dataset.
			var objs = dsw.GetSystemObjByRef(SystemInfoType.SurveyData.ToString(), survey.ID);
			if (objs.Count > 0)
			{
				obj = objs[0];
				txtSurveyDataSet.Text = obj.Name;

				//对应多个资料集
				var releases = dsw.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID);
				foreach (var item in releases)
				{
					// AssayResult and AssayResultLeveling entries share one key space, so a
					// description used by both kinds makes Add throw.
					assayDatasetdic.Add(item.Description, item.Name);
					assayDatasetTypedic.Add(item.Description, SystemInfoType.AssayResult.ToString());
					cbAssayDataSet.Items.Add(item.Description);
				}

				//对应多个资料集
				var levels = dsw.GetSystemObjByRef(SystemInfoType.AssayResultLeveling.ToString(), survey.ID);
				foreach (var item in levels)
				{
					assayDatasetdic.Add(item.Description, item.Name);
					assayDatasetTypedic.Add(item.Description, SystemInfoType.AssayResultLeveling.ToString());
					cbAssayDataSet.Items.Add(item.Description);
				}
				cbAssayDataSet.UpdateDropDownWidth();
				if (cbAssayDataSet.Items.Count > 0)
				{
					// Selecting the first entry gives DoMergeData a non-null SelectedItem whenever
					// the list has any items.
					cbAssayDataSet.SelectedIndex = 0;
				}
			}
			// OK is enabled only when the survey has a location dataset and at least one assay
			// dataset.
			if (string.IsNullOrEmpty(txtSurveyDataSet.Text) || cbAssayDataSet.Items.Count == 0)
			{
				btnOK.Enabled = false;
			}
			else
			{
				btnOK.Enabled = true;
			}
		}

		#region event
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is written to settings or the workspace until validation passes.
				if (!bValidateDialog())
				{
					// None keeps the modal dialog open so the user can correct the input.
					DialogResult = DialogResult.None;
					return;
				}

				// The merge name is written to the INI settings before merging, so it is kept even
				// if the merge then fails.
				ini.SyncDiskToMatchCurrentControls();

				// On false, DialogResult is left as it is: the dialog stays open unless
				// DoMergeData has already set Cancel and closed it.
				if (!DoMergeData())
				{
					return;
				}

				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// An exception with an empty message is not shown to the user.
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message);
				}
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// The two missing-data checks return at once with a message box and do not use the error
		/// provider. The name check uses case-sensitive string.Equals, so "Merged" and "merged" do
		/// not collide.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// Counts the existing merge datasets whose description equals the entered name.
			int nsuccCount = 0;
			bool b = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				b = false;
			}

			if (b)
			{
				if (string.IsNullOrEmpty(txtSurveyDataSet.Text))
				{
					MessageBoxGUI.Show(null, "Did not find survey location.", "", "Please first import survey data.", null, MessageType.Warning);
					return false;
				}
				if (cbAssayDataSet.Items.Count == 0)
				{
					MessageBoxGUI.Show(null, "Did not find assay data.", "", "Please first import assay data.", null, MessageType.Warning);
					return false;
				}

				//验证输入融合的数据集
				IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();
				// Every existing merge dataset with the same description sets the error; one match
				// is enough to fail validation.
				var objs = dsw.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
				foreach (var item in objs)
				{
					if (txtMergeDataSet.strGetValue().Equals(item.Description))
					{
						if (bUseErrorProvider)
						{
							this.ControlErrorProvider.SetError(this.txtMergeDataSet, "The merged data set already exists. Either remove the existing data set or merge to a new data set.");
						}
						nsuccCount++;
					}
				}
			}

			if (nsuccCount > 0) return false;

			return b;
		}
		#endregion

		private void txtMergeDataSet_TextChanged(object sender, EventArgs e)
		{
			ControlErrorProvider.SetError(this.txtMergeDataSet, "");
		}

		#region 功能
		public bool DoMergeData()
		{
			IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();

			//获取assay表名
			string assaytablename = assayDatasetdic[cbAssayDataSet.SelectedItem.ToString()];

			if (!dsw.HasTable(assaytablename))
			{
				MessageBoxGUI.Show(null, "Did not find assay data.", "", "Please first import assay data.", null, MessageType.Warning);
				return false;
			}

			CGX_NET gx = null;
			try
			{
				gx = new CGX_NET("MergeDataGUI", "V1", 2047, 0, 0);
				// The handler is removed in finally, so it never stays attached to the shared
				// workspace after this call.
				dsw.OnProcessState += idsw_OnProcessState;

				CSYS.Progress(1);
				CGUI.SetProgAlwaysOn(1);
				CSYS.ProgName("Processing Merge Survey Data and Assay", 2);
				//创建融合数据
				DataTable mappingTable = dsw.CreateMergeDataOfSurvey(survey, assayDatasetdic[cbAssayDataSet.SelectedItem.ToString()], txtMergeDataSet.strGetValue());
				// Checked right after the long merge step, so a stop requested during it ends the
				// run before any sub-assays are copied.
				if (CSYS.iCheckStop() != 0)
				{
					CSYS.Cancel();
					return false;
				}

				CSYS.ProgName("Processing Associated Data", 0);
				//获取数据表名
				string mergetablename = string.Empty;
				// The new merge table is found by an exact match of its description against the
				// entered name, and the first match wins.
				var mergeobjs = dsw.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
				foreach (var item in mergeobjs)
				{
					string strdesc = item.Description;
					if (strdesc.Equals(txtMergeDataSet.strGetValue()))
					{
						mergetablename = item.Name;
						break;
					}
				}
				if (string.IsNullOrEmpty(mergetablename))
				{
					// Returns false with no message, so the dialog stays open.
					return false;
				}

				// The sub-assays are read from the source assay table chosen in the list.
				var assays = dsw.GetSubAssayOfSurvey(survey, assayDatasetdic[cbAssayDataSet.SelectedItem.ToString()]);
				foreach (var item in assays)
				{
					// ID 0 and the new table name make these copies new assay records owned by the
					// merge table.
					item.ID = 0;
					item.AssaySurvey = survey;
					item.TableName = mergetablename;
				}

				// Old sub-assays of the merge table are deleted first, so running the merge again
				// does not add duplicate rows.
				dsw.DeleteSubAssayOfSurvey(survey, mergetablename);//检查清理
				dsw.CreateBulkAssay(assays);

				//处理关联数据
				CSYS.ProgUpdate(85);

				if (CSYS.iCheckStop() != 0)
				{
					CSYS.Cancel();
					return false;
				}

				//处理检查融合报告
				CSYS.ProgUpdate(90);
				if (CSYS.iCheckStop() != 0)
				{
					CSYS.Cancel();
					return false;
				}
				if (chkMergeReport.Checked)
				{
					//检查融合表格数据中是否缺少数据
					CSYS.ProgName("Processing Merge Error Report", 0);
					StringBuilder csb = new StringBuilder();
					//增加标题
					csb.AppendFormat("Merge Error Report");
					csb.AppendLine();
					csb.AppendFormat("==================");
					csb.AppendLine();
					// The timestamp uses the current culture's default date and time format.
					csb.AppendFormat(DateTime.Now.ToString());
					csb.AppendLine();
					csb.AppendLine();

					// Each row of mappingTable is an unmatched sample. The survey side is reported
					// first, and the assay side only when survey_sample is empty.
					if (mappingTable.Rows.Count > 0)
					{
						foreach (DataRow row in mappingTable.Rows)
						{
							// Each row carries survey_sample and survey_id for the location side
							// and assay_sample and assay_id for the assay side. A row where both
							// samples are empty still adds a blank line.
							if (row["survey_sample"].ToString().Length > 0)
							{
								csb.AppendFormat("Location sample {0} at row {1} is missing assay values.", row["survey_sample"].ToString(), row["survey_id"].ToString());
							}
							else if (row["assay_sample"].ToString().Length > 0)
							{
								csb.AppendFormat("Assay sample {0} at row {1} is missing location values.", row["assay_sample"].ToString(), row["assay_id"].ToString());
							}
							csb.AppendLine();
						}
					}
					else
					{
						csb.AppendFormat("There are no errors.");
						csb.AppendLine();
					}

					//写入文件
					int filecount = 0;
					var fileext = ".txt";
					// The report goes into the folder that contains the current workspace
					// location, not into the workspace path itself.
					var testfilename = Path.Combine(Path.GetDirectoryName(dsw.GeochemSystemSettings.CurrentWorkspaceLocation), "chmerge" + fileext);
					// The first free name wins. If chmerge.txt and chmerge0.txt already exist, the
					// report goes to chmerge1.txt.
					while (true)
					{
						if (!File.Exists(testfilename))
						{
							break;
						}
						else
						{
							testfilename = Path.Combine(Path.GetDirectoryName(dsw.GeochemSystemSettings.CurrentWorkspaceLocation), "chmerge" + filecount + fileext);
							filecount++;
						}
					}

					// StreamWriter writes UTF-8, and the loop above guarantees the file name is
					// new.
					using (StreamWriter writer = new StreamWriter(testfilename))
					{
						writer.Write(csb.ToString());
					}
					// The report opens with whatever program Windows associates with .txt.
					Process.Start(testfilename);
				}

				//更新进度
				CSYS.ProgUpdate(100);
			}
			catch (Exception ex)
			{
				// When the message is empty, the partly created merge table and its sub-assays are
				// removed, and the dialog closes as Cancel.
				if (string.IsNullOrEmpty(ex.Message))
				{
					string parentname = string.Empty;
					var lidspobjs = dsw.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
					foreach (var item in lidspobjs)
					{
						string strdesc = item.Description;
						if (strdesc.Equals(txtMergeDataSet.strGetValue()))
						{
							parentname = item.Name;

							dsw.DeleteSubAssayOfSurvey(survey, parentname);//检查清理
							DataSourceFactory.GetDataSourceWorkspace().DropTable(parentname);//删除之前检查没有删除的数据
							DataSourceFactory.GetDataSourceWorkspace().DeleteSubAssayOfSurvey(survey, parentname);

							if (dsw.HasTable(parentname))
							{
								dsw.DropTable(parentname);//删除之前检查没有删除的数据表格
							}
							break;
						}
					}

					this.DialogResult = DialogResult.Cancel;
					// Close ends the modal dialog with the Cancel result set just before.
					this.Close();
					return false;
				}
				else
				{
					// Any other failure shows the message and stack trace as error details, and
					// the dialog stays open.
					MessageBoxGUI.Show(null, "Operation to merge data failed.", "", "", ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
					return false;
				}
			}
			finally
			{
				// Progress is reset only when the GX session was created, because the progress
				// calls depend on it.
				if (gx != null)
				{
					CGUI.SetProgAlwaysOn(0);
					CSYS.Progress(0);
					gx.Dispose();
				}
				// Detached whether or not the GX session was created.
				dsw.OnProcessState -= idsw_OnProcessState;
			}
			// Reached after a full merge, with or without the report.
			return true;
		}

		/// <summary>
		/// Returns false once the user has asked to stop. The percent is truncated for display, so
		/// 42.7 is shown as 42.
		/// </summary>
		private bool idsw_OnProcessState(Object sender, double percent, string description)
		{
			if (CSYS.iCheckStop() != 0)
			{
				return false;
			}
			CSYS.ProgName(string.Format("Processing: {0}% - {1}", (int)percent, description), 1);
			CSYS.ProgUpdate((int)percent);
			return true;
		}
		#endregion

		/// <summary>
		/// The same merge as DoMergeData, without the UI, progress, cancel checks or report.
		/// </summary>
		public static void RegTestDoMergeData(Survey survey, string tablename, string dataset)
		{
			IDataSourceWorkspace dsw = DataSourceFactory.GetDataSourceWorkspace();
			dsw.CreateMergeDataOfSurvey(survey, tablename, dataset);

			string mergetablename = string.Empty;
			var mergeobjs = dsw.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
			foreach (var item in mergeobjs)
			{
				string strdesc = item.Description;
				if (strdesc.Equals(dataset))
				{
					mergetablename = item.Name;
					break;
				}
			}

			// Copies come from the sub-assays of tablename, the source assay table, and move to
			// the table found for dataset.
			var assays = dsw.GetSubAssayOfSurvey(survey, tablename);
			foreach (var item in assays)
			{
				item.ID = 0;
				item.AssaySurvey = survey;
				item.TableName = mergetablename;
			}

			dsw.DeleteSubAssayOfSurvey(survey, mergetablename);//检查清理
			dsw.CreateBulkAssay(assays);
		}

		private void cbSurvey_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo box items are the keys of surveydict, so the lookup always matches a
			// loaded survey.
			survey = surveydict[cbSurvey.SelectedItem.ToString()];
			LoadData();
		}

		#region Vistual Studio Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the INI component created with this container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label createdbyLabel;
            Ixritra.GX.Controls.LabelControl labelControl3;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label nameLabel;
            Ixritra.GX.Controls.StringParameter strmerge = new Ixritra.GX.Controls.StringParameter();
            this.txtMergeDataSet = new Ixritra.GX.Controls.EditStringControl();
            this.txtSurveyDataSet = new System.Windows.Forms.TextBox();
            this.cbAssayDataSet = new Ixritra.GX.Controls.BetterComboBox();
            this.chkMergeReport = new System.Windows.Forms.CheckBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.cbSurvey = new Ixritra.GX.Controls.BetterComboBox();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            createdbyLabel = new System.Windows.Forms.Label();
            labelControl3 = new Ixritra.GX.Controls.LabelControl();
            label1 = new System.Windows.Forms.Label();
            nameLabel = new System.Windows.Forms.Label();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // createdbyLabel
            // 
            createdbyLabel.AutoSize = true;
            createdbyLabel.Location = new System.Drawing.Point(17, 40);
            createdbyLabel.Name = "createdbyLabel";
            createdbyLabel.Size = new System.Drawing.Size(85, 13);
            createdbyLabel.TabIndex = 59;
            createdbyLabel.Text = "Survey dataset:";
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = this.txtMergeDataSet;
            labelControl3.Location = new System.Drawing.Point(17, 94);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(87, 13);
            labelControl3.TabIndex = 62;
            labelControl3.Text = "Merged dataset:";
            labelControl3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtMergeDataSet
            // 
            this.txtMergeDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMergeDataSet.DefaultValue = "";
            this.txtMergeDataSet.ErrorProviderBuddy = null;
            this.txtMergeDataSet.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtMergeDataSet.Location = new System.Drawing.Point(110, 91);
            this.txtMergeDataSet.MinimumSize = new System.Drawing.Size(220, 20);
            this.txtMergeDataSet.Name = "txtMergeDataSet";
            this.txtMergeDataSet.RealMinimumSize = new System.Drawing.Size(220, 20);
            this.txtMergeDataSet.Size = new System.Drawing.Size(220, 21);
            this.txtMergeDataSet.TabIndex = 3;
            this.txtMergeDataSet.TextChanged += new System.EventHandler(this.txtMergeDataSet_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(17, 67);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(80, 13);
            label1.TabIndex = 63;
            label1.Text = "Assay dataset:";
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(17, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(45, 13);
            nameLabel.TabIndex = 73;
            nameLabel.Text = "Survey:";
            // 
            // txtSurveyDataSet
            // 
            this.txtSurveyDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSurveyDataSet.Location = new System.Drawing.Point(110, 37);
            this.txtSurveyDataSet.Name = "txtSurveyDataSet";
            this.txtSurveyDataSet.ReadOnly = true;
            this.txtSurveyDataSet.Size = new System.Drawing.Size(220, 21);
            this.txtSurveyDataSet.TabIndex = 1;
            // 
            // cbAssayDataSet
            // 
            this.cbAssayDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAssayDataSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssayDataSet.FormattingEnabled = true;
            this.cbAssayDataSet.Location = new System.Drawing.Point(110, 64);
            this.cbAssayDataSet.Name = "cbAssayDataSet";
            this.cbAssayDataSet.Size = new System.Drawing.Size(220, 21);
            this.cbAssayDataSet.TabIndex = 2;
            // 
            // chkMergeReport
            // 
            this.chkMergeReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMergeReport.AutoSize = true;
            this.chkMergeReport.Location = new System.Drawing.Point(110, 118);
            this.chkMergeReport.Name = "chkMergeReport";
            this.chkMergeReport.Size = new System.Drawing.Size(114, 17);
            this.chkMergeReport.TabIndex = 4;
            this.chkMergeReport.Text = "View merge report";
            this.chkMergeReport.UseVisualStyleBackColor = true;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-4, 138);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(356, 47);
            this.panelControl1.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(261, 12);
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
            this.btnOK.Location = new System.Drawing.Point(182, 12);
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
            // cbSurvey
            // 
            this.cbSurvey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSurvey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSurvey.Location = new System.Drawing.Point(110, 9);
            this.cbSurvey.Name = "cbSurvey";
            this.cbSurvey.Size = new System.Drawing.Size(220, 21);
            this.cbSurvey.TabIndex = 0;
            this.cbSurvey.SelectedIndexChanged += new System.EventHandler(this.cbSurvey_SelectedIndexChanged);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GFA_MERGEDATAGUI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            strmerge.BuddyControl = this.txtMergeDataSet;
            strmerge.DefaultValue = "";
            strmerge.HelpDescription = "(none)";
            strmerge.Name = "MERGEDATASET";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strmerge};
            // 
            // MergeDataGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 183);
            this.Controls.Add(this.cbSurvey);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.chkMergeReport);
            this.Controls.Add(this.cbAssayDataSet);
            this.Controls.Add(label1);
            this.Controls.Add(this.txtMergeDataSet);
            this.Controls.Add(labelControl3);
            this.Controls.Add(createdbyLabel);
            this.Controls.Add(this.txtSurveyDataSet);
            this.HelpTopicID = "geogxnet.gfa_merge";
            this.Name = "MergeDataGUI";
            this.ShowIcon = false;
            this.Text = "Merge and Verify Data";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        #endregion

        #region 字段
        private TextBox txtSurveyDataSet;
		private EditStringControl txtMergeDataSet;
		private BetterComboBox cbAssayDataSet;
		private CheckBox chkMergeReport;
		private PanelControl panelControl1;
		/// <summary>
		/// Public, so code outside the form can reach the buttons.
		/// </summary>
		public ButtonControl btnCancel;
		/// <summary>
		/// Has no DialogResult of its own; btnOK_Click sets the form's result only after validation
		/// and the merge succeed.
		/// </summary>
		public ButtonControl btnOK;
		private BetterComboBox cbSurvey;
		#endregion

		/// <summary>
		/// Persists txtMergeDataSet as the MERGEDATASET parameter in group GFA_MERGEDATAGUI.
		/// btnOK_Click writes it before merging.
		/// </summary>
		private INI ini;
	}
}
