/*
 * Windows Forms dialog that lists the available languages, preselects the one stored in the
 * registry and saves the chosen one when Apply is clicked. The list holds English, Chinese and
 * Russian, plus "Iglatinpay" when its compiled catalog is installed. Items are display names;
 * LanguageHelper.GetLanguageString turns them into stored codes both when matching the current
 * setting and when saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace LanguageSettings
{
    [Translation("core", "Source/Language Settings")]
    public class LanguageSettingsDialog : BaseForm
    {
        /// <summary>
        /// Passed to ISys.IGetDirectory to look up the translations folder.
        /// </summary>
        private const int TranslationsDirectory = 7;

        private System.ComponentModel.IContainer components;

        private ButtonControl applyButton;
        private System.Windows.Forms.ComboBox languageComboBox;
        private TextBox messageLabel;

        private Dictionary<string, string> Languages = new Dictionary<string, string>();
        public LanguageSettingsDialog()
        {
            //
            // Windows Form Designer support
            //
            InitializeComponent();

            messageLabel.Text = _("Select the language you want for the application.");

            AddLanguages();

            // TranslateControls rebuilds the combo items, which clears the selection, so the
            // current language is selected after it.
            TranslateControls();

            SetCurrentLanguage();
        }

        private void AddLanguages()
        {
            languageComboBox.Items.AddRange(new object[] { TranslateForm._n("English"), TranslateForm._n("中文"), TranslateForm._n("Русский")});

            AddPigLatinIfAvailable();
        }

        private void AddPigLatinIfAvailable()
        {
            string gxTranslations = string.Empty;
            // The folder path is written into gxTranslations through the ref argument.
            Ixritra.Engine.Core.SWIG.ISys.IGetDirectory(TranslationsDirectory, ref gxTranslations);
            
            // Builds <translations>\gui\mo\pl\LC_MESSAGES\core.mo; the extra item is offered only
            // when that file exists.
            string templateFile = Path.Combine(gxTranslations, "gui", "mo", "pl", "LC_MESSAGES", "core.mo");

            if (File.Exists(templateFile))
            {
                languageComboBox.Items.Add(TranslateForm._n("Iglatinpay"));
            }
        }

        private void applyButton_Click(object sender, System.EventArgs e)
        {
            bool success = ApplyLanguageSettings();

            if (success)
            {
                // Formatting happens in two stages: this joins the sentences and leaves the first
                // sentence's {0}, which the next Format fills with the item, giving "English has
                // been set as your language settings. Please restart ...".
                string message = string.Format(TranslateForm._n("{0} {1}"),
                    _("{0} has been set as your language settings."),
                    _("Please restart your application for changes to be applied."));

                MessageBox.Show(string.Format(message, languageComboBox.SelectedItem.ToString()),
                    _("Language Settings"),
                    MessageBoxButtons.OK);
                // The dialog closes only after a successful save; on failure it stays open so
                // another choice can be made.
                this.Close();
            }
            else
            {
                MessageBox.Show(string.Format(_("Failed to set your language settings to {0}."), 
                                languageComboBox.SelectedItem.ToString()),
                                _("Language Settings"), 
                                MessageBoxButtons.OK);
            }
        }

        private bool ApplyLanguageSettings()
        {
            // SetCurrentLanguage selects an item at construction and the DropDownList style allows
            // no typed text, so SelectedItem is one of the listed names.
            string languageValue = languageComboBox.SelectedItem.ToString();

            bool success = false;

            if ( languageComboBox.Items.Contains(languageValue))
            {
                success = LanguageHelper.SetLanguageSettings(languageValue);
            }

            return success;
        }

        private void SetCurrentLanguage()
        {
            string currentLanguage = LanguageHelper.GetLanguage();

            if (string.IsNullOrEmpty(currentLanguage))
            {
                currentLanguage = string.Empty;
            }

            languageComboBox.SelectedIndex = GetLanguageIndex(currentLanguage);
        }

        /// <summary>
        /// Returns the position of the item whose code equals the stored one; for example a stored
        /// "ru" matches "Русский" at index 2.
        /// </summary>
        private int GetLanguageIndex(string currentLanguage)
        {
            int languageIndex = 0;

            foreach (string language in languageComboBox.Items)
            {
                if (currentLanguage.Equals(LanguageHelper.GetLanguageString(language), StringComparison.InvariantCultureIgnoreCase))
                {
                    break;
                }
                ++languageIndex;
            }

            // Reaching Count means no item matched, such as an empty or unknown stored code, so
            // English at index 0 is chosen.
            if (languageIndex >= languageComboBox.Items.Count)
            {
                languageIndex = 0;
            }

            return languageIndex; 
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            Ixritra.GX.Controls.LabelControl comboBoxLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageSettingsDialog));
            this.applyButton = new Ixritra.GX.Controls.ButtonControl();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.messageLabel = new System.Windows.Forms.TextBox();
            comboBoxLabel = new Ixritra.GX.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // comboBoxLabel
            // 
            resources.ApplyResources(comboBoxLabel, "comboBoxLabel");
            comboBoxLabel.Name = "comboBoxLabel";
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.BackColor = System.Drawing.SystemColors.Control;
            this.applyButton.MaximumSize = new System.Drawing.Size(10000, 23);
            this.applyButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.applyButton.Name = "applyButton";
            this.applyButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.applyButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.Name = "languageComboBox";
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.messageLabel, "messageLabel");
            this.messageLabel.Name = "messageLabel";
            // 
            // LanguageSettingsDialog
            // 
            this.AcceptButton = this.applyButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(comboBoxLabel);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.applyButton);
            this.ExternalAppMainForm = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpTopicID = "geogxnet.language_settings";
            this.Name = "LanguageSettingsDialog";
            this.ShowInTaskbar = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
