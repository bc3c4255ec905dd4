/*
 * Lets the user pick a Vulcan block model file and either several numeric variables (first tab) or
 * one string variable (second tab), then writes each chosen variable to its own voxel file.
 * Choosing an existing input file fills the variable lists through SetUpWidgets. The chosen names
 * are saved as one comma-joined setting and restored when the form initializes. Run shows the
 * dialog only in interactive sessions; Execute then validates again, asks for a coordinate system
 * and passes the variable-to-filename map to ExecuteCore.
 */
namespace Ixritra.GX {
	using GeoEngine.Core.GXNet;
	using Ixritra.GX.Controls;
	using Ixritra.GX.Controls.Helpers;
	using Ixritra.GX.VoxUtils;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Ixritra.GX.CoordSysWizard;

	/// <summary>
	/// Import Vulcan block models to a voxel
	/// </summary>
	[Translation("core", "GX/Voxel")]
	public partial class ImportVulcanBlockModel : BaseForm {
		#region Form

		public ImportVulcanBlockModel()
			: base() {
			InitializeComponent();
		}

		public ImportVulcanBlockModel(IntPtr pGeo)
			: base(pGeo) {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			//	Clean up any resources being used.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The saved selection is restored last, after translation. The restore only moves names
		/// that are already listed in availableVariables or the combo box, so it has an effect only
		/// if those lists were filled earlier.
		/// </summary>
		protected override void InitializeForm() {
			base.InitializeForm();
			StartGrowFormDuringTranslation();
			TranslateControls();
			EndGrowFormDuringTranslation();
			SyncStateFromDiskToUI();
		}

		/// <summary>
		/// The file control's own overwrite prompt is used only for a single variable, because then
		/// the prefix path is itself the output. With several variables, each output gets a derived
		/// name, and the check below lists every existing file in one message.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider) {
			bool bRetVal = true;
			bool bSingleOutputVariable = SelectedChannelsInUI.Length == 1;
			outputVoxelPrefix.DisplayOverwritePromptgDuringValidation = bSingleOutputVariable ? 
				DisplayOverwritePromptDuringValidationEnum.DisplayPrompt :
				DisplayOverwritePromptDuringValidationEnum.SuppressPrompt;
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider)) {
				bRetVal = false;
			}
			if (bRetVal) {
				// With nothing selected, numeric mode shows a message box and string mode marks
				// the combo box. Either way the message is appended and validation fails.
				if (SelectedChannelsInUI.Length == 0) {
					string errorMessage;
					if (NumericVariableModeActive) {
						errorMessage = _("You must select at least one variable to import.");
						if (bUseErrorProvider) {
							MessageBox.Show(errorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						}
					}
					else {
						errorMessage = _("No variable has been selected for import.");
						if (bUseErrorProvider) {
							ControlErrorProvider.SetError(stringVariableComboBox, errorMessage);
						}
					}
					strINIError += errorMessage;
					return false;
				}
				if (CSYS.iInteractive() != 0) {
					// The overwrite and rock-code checks run only in interactive sessions with the
					// error provider in use. The call from Execute passes false and skips them.
					if (bUseErrorProvider) {
						if (!bSingleOutputVariable) {
							var outputs = MakeImportFilenames(SelectedChannelsInUI, outputVoxelPrefix.strFilePath());
							string[] existing = outputs.Values.Where(filename => File.Exists(filename)).ToArray();
							if (existing.Length != 0) {
								var msg = new System.Text.StringBuilder();
								msg.AppendLine(_("The following files already exist:"));
								msg.AppendLine();
								foreach (var item in existing) {
									msg.AppendLine(Path.GetFileName(item));
								}
								msg.AppendLine();
								msg.AppendLine(_("Are you sure you wish to overwrite them?"));
								if (DialogResult.No == MessageBox.Show(msg.ToString(), _("Import Vulcan Block Model to Voxel(s)"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
									string errorMessage = _("This prefix results in files being overwritten.");
									ControlErrorProvider.SetError(outputVoxelPrefix, errorMessage);
									strINIError += errorMessage;
									return false;
								}
							}
						}
						// This check applies only in string mode with a rock code file given. A
						// null result means the table has no CODE column and fails at once; a
						// non-empty list lets the user accept that the unmatched values become
						// dummies.
						if (StringVariableModeActive && !string.IsNullOrEmpty(rockCodeFileWidget.strFilePath())) {
							var missingValues = DetermineMissingRockCodeEntries(inputBlockModelFile.strFilePath(), SelectedChannelsInUI[0], rockCodeFileWidget.strFilePath());
							if (missingValues == null) {
								string errorMessage = _("Specified rock code file is invalid: no 'CODE' column found.");
								ControlErrorProvider.SetError(rockCodeFileWidget, errorMessage);
								strINIError += errorMessage;
								return false;
							}
							if (missingValues.Count > 0 && DialogResult.No == MessageBox.Show(
									MakeMissingRockCodesMessage(missingValues),
									_("Import Vulcan Block Model to Voxel(s)"),
									MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
								string errorMessage = _("File missing codes found in input block model.");
								ControlErrorProvider.SetError(rockCodeFileWidget, errorMessage);
								strINIError += errorMessage;
								return false;
							}
						}
					}
				}
			}
			return bRetVal;
		}

		string MakeMissingRockCodesMessage(List<string> missingValues) {
			return string.Format(
				_("The string variable selected contains the following values that are not found in the rock code file specified: {0}.\r\n\r\nThese values will be replaced with dummies in the output voxel.\r\nDo you wish to proceed with the import?"),
				string.Join(", ", missingValues));
		}

		/// <summary>
		/// Loads the chosen string variable's values from the block model and looks each one up in
		/// the table's CODE field, collecting every value with no match. Returns null when the CODE
		/// field is absent and an empty list when all values match. A value listed more than once
		/// is collected once per occurrence.
		/// </summary>
		List<string> DetermineMissingRockCodeEntries(string blockModelFile, string variableName, string rockCodeFile) {
			var missingValues = new List<string>();
			using (var codeTable = CLTB.Create(rockCodeFile, 0, 1, string.Empty))
			using (var values = CLST.Create(4096))
			{
				CVULCAN.GetBlockModelStringVariableValues(blockModelFile, variableName, values);
				int codeField = codeTable.iFindField(_n("CODE"));
				if (-1 == codeField) { // not found
					return null;
				}
				int blockIndex;
				string blockValue;
				for (blockIndex = 0; blockIndex < values.iSize(); blockIndex++) {
					blockValue = string.Empty;
					values.GtItem(0, blockIndex, ref blockValue);
					if (-1 == codeTable.iSearch(0, codeField, blockValue)) {
						missingValues.Add(blockValue);
					}
				}
			}
			return missingValues;
		}

		/// <summary>
		/// One variable is written straight to the prefix path; two or more get per-variable names.
		/// If the same name appears twice, ToDictionary throws.
		/// </summary>
		static Dictionary<string, string> MakeImportFilenames(string[] variableNames, string prefixFilename) {
			if (variableNames.Length == 1) {
				return new Dictionary<string, string>() { { variableNames[0], prefixFilename } };
			}
			return variableNames.ToDictionary(i => i, i => MakeImportFilename(i, prefixFilename));
		}

		static string MakeImportFilename(string variableName, string prefixFilename) {
			// Builds "<prefix stem>_<variable>.ixritra_voxel" beside the prefix file, e.g. prefix
			// "C:\out\bm.ixritra_voxel" and variable "AU" give "C:\out\bm_AU.ixritra_voxel". The
			// prefix's own extension is dropped.
			string fname = string.Format(_n("{0}_{1}.ixritra_voxel"), Path.GetFileNameWithoutExtension(prefixFilename), variableName);
			return Path.Combine(Path.GetDirectoryName(prefixFilename), fname);
		}

		[CGX("")]
		public void Run() {
			// dlgRes starts as OK, so a non-interactive run imports using the settings that
			// ini.RefreshControls loads into the controls.
			DialogResult dlgRes = DialogResult.OK;
			try {
				InitializeForm();
				if (CSYS.iInteractive() != 0) {
					dlgRes = ShowDialog();
				}
				else {
					ini.RefreshControls();
				}
			} catch (ApplicationException ex) {
				// An ApplicationException with an empty message counts as a cancel and skips the
				// import; any other message aborts.
				if (ex.Message.Length > 0) {
					CSYS.Abort(ex.Message);
				}
				else {
					dlgRes = DialogResult.Cancel;
				}
			} catch (Exception exception) {
				CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + exception.Message + ")");
			}
			if (dlgRes == DialogResult.OK) {
				try {
					Execute();
				} catch (Exception exception) {
					// Failures with an empty message are swallowed here.
					if (exception.Message.Length > 0) {
						CSYS.Abort(exception.Message);
					}
				}
			}
		}

		void Execute() {
			string strINIError = string.Empty;
			// Re-validation without the error provider means a bad saved setup aborts with the
			// gathered messages instead of prompting.
			if (!bValidateDialog(ref strINIError, false)) {
				CSYS.Abort(strINIError);
			}
			using (var ipj = CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS(ini.GroupName, _("Block model name"), inputBlockModelFile.strFilePath())) {
				// A null projection means the coordinate system step was cancelled, so nothing is
				// imported.
				if (ipj == null) {
					// cancelled the CSW
					return;
				}
				ExecuteCore(inputBlockModelFile.strFilePath(),
					ipj,
					MakeImportFilenames(SelectedChannelsInUI, outputVoxelPrefix.strFilePath()));
			}
		}

		/// <summary>
		/// Shows one progress step per variable: with three variables the bar is updated with 0, 1
		/// and 2 of 3. Loaded maps stay locked while the voxels are written and are unlocked in the
		/// inner finally, even on a stop or a failure. The progress bar is cleared in the outer
		/// finally.
		/// </summary>
		void ExecuteCore(
				string blockModelFile,
				CIPJ blockModelCS,
				Dictionary<string, string> variablesToImport) {
			CSYS.Progress(1);
			CSYS.ProgName(_("Importing block model files"), 1);
			try {
				try {
					Utils.LockLoadedMaps();
					var idx = 0;
					foreach (var variable in variablesToImport) {
						if (CSYS.iCheckStop() == 1) {
							// Stopping returns before any voxel is displayed, but both finally
							// blocks still run.
							return;
						}
						CSYS.ProgUpdateL(idx, variablesToImport.Count);
						// overwrite output file if it exists
						Utils.UnLoadVoxel(variable.Value);
						// The rock code path is passed as it stands in both modes and may be
						// empty.
						CVULCAN.BlockModelToVoxel(blockModelFile, blockModelCS, variable.Key, variable.Value, removeDefaultValuesCheckBox.Checked ? 1 : 0, rockCodeFileWidget.strFilePath());
						idx++;
					}
				} finally {
					Utils.UnLockLoadedMaps();
				}
				// files may not exist if all voxels were empty
				foreach (var variable in variablesToImport) {
					if (File.Exists(variable.Value)) {
						Utils.DisplayNewVoxel(variable.Value);
					}
				}
			} finally {
				CSYS.Progress(0);
			}
		}
		#endregion

		#region Generic Form event methods
		private void m_btnOK_Click(object sender, EventArgs e) {
			try {
				// On a failed check or an exception, DialogResult None keeps the form open. Only a
				// clean pass saves the control values and the variable selection before the form
				// closes with OK.
				if (!base.bValidateDialog()) {
					this.DialogResult = DialogResult.None;  //	Don't close the form
					return;
				}
				ini.SyncDiskToMatchCurrentControls();
				SyncStateFromUIToDisk();
			} catch (Exception Ex) {
				if (Ex.Message.Length > 0) {
					MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;  //	Don't close the form
			}
		}

		private void inputBlockModelFile_TextChanged(object sender, EventArgs e) {
			string filename = inputBlockModelFile.strFilePath();
			// The lists are rebuilt only when the text names an existing file, so a path that is
			// partly typed leaves them unchanged.
			if (File.Exists(filename)) {
				SetUpWidgets(filename);
			}
		}

		/// <summary>
		/// Both lists are cleared before they are refilled, so switching to another file drops
		/// earlier choices. The first query fills the numeric list box and the second fills the
		/// string combo box. A CERROR from a damaged header leaves that list empty or partly
		/// filled. In interactive sessions the output prefix is also reset to a default built from
		/// the input name.
		/// </summary>
		void SetUpWidgets(string filename) {
			if (CSYS.iInteractive() != 0) {
				outputVoxelPrefix.SetFilePath(MakeDefaultFilename(filename));
			}
			using (CLST variableList = CLST.Create(4096)) {
				availableVariables.Items.Clear();
				variablesToImport.Items.Clear();
				try {
					CVULCAN.GetBlockModelVariableInfo(filename, 1, variableList);
					string variableName;
					foreach (int i in Enumerable.Range(0, variableList.iSize())) {
						variableName = null;
						variableList.GtItem(0, i, ref variableName);
						availableVariables.Items.Add(variableName);
					}
				} catch (CERROR) {
					// handle input blockmodels that have corrupted header info
				}
			}
			using (CLST variableList = CLST.Create(4096)) {
				stringVariableComboBox.Items.Clear();
				try {
					CVULCAN.GetBlockModelVariableInfo(filename, 2, variableList);
					string variableName;
					foreach (int i in Enumerable.Range(0, variableList.iSize())) {
						variableName = null;
						variableList.GtItem(0, i, ref variableName);
						stringVariableComboBox.AddItem(variableName);
					}
				} catch (CERROR) {
					// handle input blockmodels that have corrupted header info
				}
			}
		}

		/// <summary>
		/// Takes the input file name with its extension changed to ixritra_voxel and places it in
		/// the directory from IGetDirectory(0). For example, "C:\proj\" and "D:\bm\pit.bmf" give
		/// "C:\proj\pit.ixritra_voxel".
		/// </summary>
		static string MakeDefaultFilename(string triangulationFilename) {
			string dirName = "";
			CSYS.IGetDirectory(0, ref dirName);
			return Path.Combine(Path.GetDirectoryName(dirName), System.IO.Path.ChangeExtension(Path.GetFileName(triangulationFilename), _n("ixritra_voxel")));
		}
		#endregion

		static readonly string ImportVariablesParameterName = _n("VARIABLES_TO_IMPORT");

		void SyncStateFromDiskToUI() {
			SelectedChannelsInUI = SelectedChannelsInWorkspace;

		}

		void SyncStateFromUIToDisk() {
			SelectedChannelsInWorkspace = SelectedChannelsInUI;
		}

		/// <summary>
		/// Stored under VARIABLES_TO_IMPORT in the ini group as one string, so {"AU","CU"} is saved
		/// as "AU,CU" and split again on reading. A stored empty string reads back as one empty
		/// name, which matches no list item.
		/// </summary>
		string[] SelectedChannelsInWorkspace {
			get {
				string selection = null;
				CSYS.GtString(ini.GroupName, ImportVariablesParameterName, ref selection);
				return selection.Split(',');
			}
			set {
				CSYS.SetString(ini.GroupName, ImportVariablesParameterName, string.Join(_n(","), value));
			}
		}

		/// <summary>
		/// The mode is simply which tab is selected. The first tab returns every name in
		/// variablesToImport; the second returns the combo value, or an empty array when nothing is
		/// selected.
		/// </summary>
		string[] SelectedChannelsInUI {
			get {
				if (NumericVariableModeActive) {
					return variablesToImport.Items.Cast<string>().ToArray();
				}
				else {
					if (stringVariableComboBox.SelectedIndex != -1) {
						return new[] { stringVariableComboBox.strGetValue() };
					}
					else {
						return new string[0];
					}
				}
			}
			set {
				// Each saved name found among the numeric variables moves to the import list, and
				// a name found among the string variables becomes the combo value. Each match
				// switches tabs, so when both kinds match, the last match decides the mode.
				var stringVariables = stringVariableComboBox.Items.Cast<Item>().Select(i => i.Value).ToArray();
				foreach (var item in value) {
					if (availableVariables.Items.Contains(item)) {
						availableVariables.Items.Remove(item);
						variablesToImport.Items.Add(item);
						NumericVariableModeActive = true;
					}
					if (stringVariables.Contains(item)) {
						stringVariableComboBox.SetValue(item);
						StringVariableModeActive = true;
					}
				}
			}
		}

		bool NumericVariableModeActive {
			get {
				return tabControl1.SelectedTab == tabPage1;
			}
			// The assigned value is ignored: any assignment selects the first tab.
			set {
				tabControl1.SelectedTab = tabPage1;
			}
		}

		bool StringVariableModeActive {
			get {
				return tabControl1.SelectedTab == tabPage2;
			}
			// The assigned value is ignored: any assignment selects the second tab.
			set {
				tabControl1.SelectedTab = tabPage2;
			}
		}
	}
}
