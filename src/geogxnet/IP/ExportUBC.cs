/*
 * Declares the state and control fields of a Windows Forms dialog, as one part of the partial
 * ExportUBC class derived from BaseForm. Three fields hold state: a CGXNETCore handle, a CLST
 * handle and an overwrite flag. The rest are controls: shared ones pick the voltage, current and
 * IP channels, the lines, the output folder, a format and whether to write control files. Suffixed
 * ones form four sets, _IP_V3, _RES_V3, _IP_V5 and _RES_V5, each matching one of the four TabPage
 * fields.
 */
using System.Windows.Forms;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.IP
{
    /// <exclude />
    [Ixritra.GX.Controls.Helpers.TranslationAttribute("ip", "GX")]
    public partial class ExportUBC : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Protected rather than private, so a derived form can use the same core handle. The other
        /// two state fields default to private.
        /// </summary>
        protected GeoEngine.Core.GXNet.CGXNETCore m_hGxNet;
        GeoEngine.Core.GXNet.CLST m_hChanLST;
        /// <summary>
        /// Explicitly starts false, the same value a bool field would get by default.
        /// </summary>
        bool m_bAllowFilesToBeOverwritten = false;
#region WinForm designer stuff

        /// <summary>
        /// In the usual Windows Forms designer pattern, this container collects non-visual
        /// components such as m_ToolTip so they are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl m_lblVoltageChannel;
        private Ixritra.GX.Controls.LabelControl lblType;

        private System.Windows.Forms.ToolTip m_ToolTip;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbType;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbCurrentChannel;
        private Ixritra.GX.Controls.LabelControl m_lblCurrentChannel;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbIPChannel;
        private Ixritra.GX.Controls.LabelControl m_lblIPChannel;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
        private Ixritra.GX.Controls.PanelControl panelAdvanced;

        private Ixritra.GX.Controls.ComboBoxControl m_cmbLines;
        private Ixritra.GX.Controls.LabelControl lblLines;
        private Ixritra.GX.Controls.FolderEditControl m_DirOutput;
        /// <summary>
        /// The IP_V3 set uses single editors: file pickers for weights, reference model, mesh,
        /// initial model and conductivity, and typed editors for alphas (string), iterations and
        /// iteration restart (int), and chi factor (real), plus an error-channel combo box.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageIP_V3;
        private Ixritra.GX.Controls.LabelControl errorChannelLabel_IP_V3;
		private Ixritra.GX.Controls.ComboBoxControl errorChannel_IP_V3;
		private System.Windows.Forms.Label lblTitleIPControl;
		private Ixritra.GX.Controls.LabelControl weightsFileLabel_IP_V3;
		private Ixritra.GX.Controls.FileEditControl weightFile_IP_V3;
		private Ixritra.GX.Controls.FileEditControl referenceModelFile_IP_V3;
		private Ixritra.GX.Controls.LabelControl alphasLabel_IP_V3;
		private Ixritra.GX.Controls.EditStringControl alphasValue_IP_V3;
		private Ixritra.GX.Controls.LabelControl referenceModelFileLabel_IP_V3;
		private Ixritra.GX.Controls.FileEditControl meshFile_IP_V3;
		private Ixritra.GX.Controls.LabelControl meshFileLabel_IP_V3;
		private Ixritra.GX.Controls.EditIntControl iterations_IP_V3;
		private Ixritra.GX.Controls.FileEditControl initialModelFile_IP_V3;
		private Ixritra.GX.Controls.LabelControl chiFactorLabel_IP_V3;
		private Ixritra.GX.Controls.EditRealControl chiFactor_IP_V3;
		private Ixritra.GX.Controls.LabelControl initialModelFileLabel_IP_V3;
		private Ixritra.GX.Controls.LabelControl iterationRestartLabel_IP_V3;
		private Ixritra.GX.Controls.EditIntControl iterationRestart_IP_V3;
		private Ixritra.GX.Controls.LabelControl iterationsLabel_IP_V3;
        private Ixritra.GX.Controls.FileEditControl conductivityFile_IP_V3;
        private Ixritra.GX.Controls.LabelControl conductivityFileLabel_IP_V3;
        /// <summary>
        /// The RES_V5 set keeps plain editors for iterations, chi factor, weights file and error
        /// channel. Alphas, reference conductivity, mesh and initial model each get a group box
        /// with a choice of source.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageRES_V5;
        private System.Windows.Forms.Label otherRESlabel_RES_V5;
		private Ixritra.GX.Controls.ComboBoxControl errorChannel_RES_V5;
		private Ixritra.GX.Controls.LabelControl errorChannelLabel_RES_V5;
		private System.Windows.Forms.Label lblTitleRESControl;
		private Ixritra.GX.Controls.EditIntControl iterations_RES_V5;
		private Ixritra.GX.Controls.EditRealControl chiFactor_RES_V5;
		private Ixritra.GX.Controls.LabelControl iterationsLabel_RES_V5;
		private Ixritra.GX.Controls.LabelControl chiFactorLabel_RES_V5;
		private Ixritra.GX.Controls.LabelControl weightsFileLabel_RES_V5;
		private Ixritra.GX.Controls.FileEditControl weightFile_RES_V5;
		private Ixritra.GX.Controls.EditStringControl alphasValue_RES_V5;
		private Ixritra.GX.Controls.EditRealControl referenceConductivityValue_RES_V5;
		/// <summary>
		/// This is the only TabControl field; the four TabPage fields are the pages declared
		/// alongside it.
		/// </summary>
		private System.Windows.Forms.TabControl m_TabRES;
        private Ixritra.GX.Controls.LabelControl lblDirOutput;
        private Ixritra.GX.Controls.CheckBoxControl m_cbWriteControlFiles;
        private System.Windows.Forms.Label otherIPLabel_IP_V3;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbVoltageChannel;
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// These are the only radio buttons without a _V3 or _V5 suffix; the suffixed control sets
        /// use the same two version tags.
        /// </summary>
        private Ixritra.GX.Controls.RadioButtonControl version5;
        private Ixritra.GX.Controls.RadioButtonControl version3;
        private Ixritra.GX.Controls.LabelControl formatLabel;
        private Ixritra.GX.Controls.CheckBoxControl separateDirectories;
        /// <summary>
        /// Each RES_V5 group box holds three radio buttons, Default, Value and File, with the
        /// Default buttons declared together further down. It also holds a value editor and a file
        /// editor.
        /// </summary>
        private Ixritra.GX.Controls.GroupBoxControl alphasGroupBox_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl alphasValueRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl alphasFileRadioButton_RES_V5;
        private Ixritra.GX.Controls.FileEditControl alphasFile_RES_V5;
        private Ixritra.GX.Controls.GroupBoxControl referenceConductivityGroupBox_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl referenceConductivityValueRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl referenceConductivityFileRadioButton_RES_V5;
        private Ixritra.GX.Controls.GroupBoxControl meshGroupBox_RES_V5;
        private Ixritra.GX.Controls.FileEditControl meshFile_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl meshValueRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl meshFileRadioButton_RES_V5;
        /// <summary>
        /// The value editors differ by setting: mesh and alphas take free text through
        /// EditStringControl, while initial model and reference conductivity take a number through
        /// EditRealControl.
        /// </summary>
        private Ixritra.GX.Controls.EditStringControl meshValue_RES_V5;
        /// <summary>
        /// Named without the _V5 suffix, although every control it groups carries _RES_V5.
        /// </summary>
        private Ixritra.GX.Controls.GroupBoxControl initialModelGroupBox_RES;
        private Ixritra.GX.Controls.FileEditControl initialModelFile_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl initialModelValueRadioButton_RES_V5;
        private Ixritra.GX.Controls.EditRealControl initialModelValue_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl initialModelFileRadioButton_RES_V5;
        private Ixritra.GX.Controls.FileEditControl referenceConductivityFile_RES_V5;
        /// <summary>
        /// The IP_V5 set has the same group-box layout as RES_V5 for mesh, initial model, reference
        /// conductivity and alphas. It adds a fifth conductivity group and keeps iterations, chi
        /// factor, weights file and error channel as plain editors.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageIP_V5;
        private System.Windows.Forms.Label IPINV2Dlabel_IP_V5;
		private Ixritra.GX.Controls.EditIntControl iterations_IP_V5;
		private Ixritra.GX.Controls.LabelControl chiFactorLabel_IP_V5;
		private Ixritra.GX.Controls.EditRealControl chiFactor_IP_V5;
        private Ixritra.GX.Controls.LabelControl iterationsLabel_IP_V5;
        /// <summary>
        /// The RES_V3 set mirrors IP_V3 in single editors. Reference conductivity, however, is a
        /// real-number editor declared further down, not a reference model file, and there is no
        /// conductivity file.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageRES_V3;
        private System.Windows.Forms.Label otherIPLabel_RES_V3;
        private Ixritra.GX.Controls.LabelControl errorChannelLabel_RES_V3;
        private Ixritra.GX.Controls.ComboBoxControl errorChannel_RES_V3;
        private System.Windows.Forms.Label DCINV2DLabel_RES_V3;
        private Ixritra.GX.Controls.LabelControl weightFileLabel_RES_V3;
        private Ixritra.GX.Controls.FileEditControl weightFile_RES_V3;
        private Ixritra.GX.Controls.LabelControl alphasLabel_RES_V3;
        private Ixritra.GX.Controls.EditStringControl alphasValue_RES_V3;
        private Ixritra.GX.Controls.LabelControl referenceModelFileLabel_RES_V3;
        private Ixritra.GX.Controls.FileEditControl meshFile_RES_V3;
        private Ixritra.GX.Controls.LabelControl meshFileLabel_RES_V3;
        private Ixritra.GX.Controls.EditIntControl iterations_RES_V3;
        private Ixritra.GX.Controls.FileEditControl initialModelFile_RES_V3;
        private Ixritra.GX.Controls.LabelControl chiFactorLabel_RES_V3;
        private Ixritra.GX.Controls.EditRealControl chiFactor_RES_V3;
        private Ixritra.GX.Controls.LabelControl initialModelFileLabel_RES_V3;
		private Ixritra.GX.Controls.LabelControl iterationRestartLabel_RES_V3;
		private Ixritra.GX.Controls.EditIntControl iterationRestart_RES_V3;
		private Ixritra.GX.Controls.LabelControl iterationsLabel_RES_V3;
		/// <summary>
		/// As in RES_V5, mesh value is a string editor and initial model and reference conductivity
		/// values are real editors, each paired with a file picker.
		/// </summary>
		private Ixritra.GX.Controls.GroupBoxControl meshGroupBox_IP_V5;
		private Ixritra.GX.Controls.FileEditControl meshFile_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl meshValueRadioButton_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl meshFileRadioButton_IP_V5;
        private Ixritra.GX.Controls.EditStringControl meshValue_IP_V5;
		private Ixritra.GX.Controls.GroupBoxControl initialModelGroupBox_IP_V5;
		private Ixritra.GX.Controls.FileEditControl initialModelFile_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl initialModelValueRadioButton_IP_V5;
		private Ixritra.GX.Controls.EditRealControl initialModelValue_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl initialModelFileRadioButton_IP_V5;
		private Ixritra.GX.Controls.GroupBoxControl referenceConductivityGroupBox_IP_V5;
		private Ixritra.GX.Controls.FileEditControl referenceConductivityFile_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl referenceConductivityValueRadioButton_IP_V5;
		private Ixritra.GX.Controls.EditRealControl referenceConductivityValue_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl referenceConductivityFileRadioButton_IP_V5;
		private Ixritra.GX.Controls.GroupBoxControl alphasGroupBox_IP_V5;
		private Ixritra.GX.Controls.FileEditControl alphasFile_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl alphasValueRadioButton_IP_V5;
		private Ixritra.GX.Controls.RadioButtonControl alphasFileRadioButton_IP_V5;
		private Ixritra.GX.Controls.EditStringControl alphasValue_IP_V5;
		private System.Windows.Forms.Label otherRESLabel_IP_V5;
		private Ixritra.GX.Controls.ComboBoxControl errorChannel_IP_V5;
		private Ixritra.GX.Controls.LabelControl errorChannelLabel_IP_V5;
		private Ixritra.GX.Controls.LabelControl weightFileLabel_IP_V5;
        private Ixritra.GX.Controls.FileEditControl weightFile_IP_V5;
        /// <summary>
        /// This is the RES_V3 counterpart of the IP_V3 reference model file, taking a number
        /// instead of a path.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl referenceConductivity_RES_V3;
        private Ixritra.GX.Controls.FileEditControl conductivityFile_IP_V5;
        /// <summary>
        /// Has no set suffix, but its radio buttons and editors are all _IP_V5. RES_V5 has no
        /// conductivity group.
        /// </summary>
        private Ixritra.GX.Controls.GroupBoxControl conductivityGroupBox;
        private Ixritra.GX.Controls.EditRealControl conductivityValue_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl conductivityValueRadioButton_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl conductivityFileRadioButton_IP_V5;
        /// <summary>
        /// These five IP_V5 and four RES_V5 Default buttons complete the three-way choice in each
        /// V5 group box. That gives nine groups in total, four in RES_V5 and five in IP_V5.
        /// </summary>
        private Ixritra.GX.Controls.RadioButtonControl meshDefaultRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl initialModelDefaultRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl referenceConductivityDefaultRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl alphasDefaultRadioButton_RES_V5;
        private Ixritra.GX.Controls.RadioButtonControl conductivityDefaultRadioButton_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl meshDefaultRadioButton_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl initialModelDefaultRadioButton_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl referenceConductivityDefaultRadioButton_IP_V5;
        private Ixritra.GX.Controls.RadioButtonControl alphasDefaultRadioButton_IP_V5;

#endregion
    }
}
