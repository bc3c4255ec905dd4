/*
 * Lets the user pick a second geostring file or Interpretations Geodatabase and choose features
 * from it to import. The constructor opens the browse dialog at once and keeps reopening it until
 * the user cancels or picks a source that exists, differs from the loaded one and holds at least
 * one feature. The feature names then fill a list with multi-select. Callers read StringFile,
 * Features and SelectedFeatures after the dialog closes. Validation needs the base checks to pass
 * and at least one selected item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;
using System.IO;

namespace GeostringsUI
{
    public class ImportFeatures : BaseForm
    {
        /// <summary>
        /// True picks geodatabases (folders, opened with ArcOpen); false picks geostring files
        /// (opened with OpenRead).
        /// </summary>
        bool m_bEsri;

        private System.ComponentModel.IContainer components;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private PanelControl panelControl1;
        private GeoDatabaseEditControl fgdbBrowseBox;
        private ListBox featuresBox;
        private LabelControl featuresLabel;
        private FileEditControl stringFileBrowseBox;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sourceFile">The current datasource</param>
        /// <param name="bEsri">Whether or not this is for Esri feature classes</param>
        public ImportFeatures(string sourceFile, bool bEsri)
        {
            InitializeComponent();

            StartGrowFormDuringTranslation();

            TranslateControls();

            EndGrowFormDuringTranslation();

            m_bEsri = bEsri;

            // Only the active mode's box is required, so base validation does not demand a value
            // in the unused box.
            if (m_bEsri)
            {
                fgdbBrowseBox.Required = true;
                stringFileBrowseBox.Required = false;
                featuresLabel.Text = _("Feature classes to import:");
            }
            else
            {
                fgdbBrowseBox.Required = false;
                stringFileBrowseBox.Required = true;
            }

            // Browse for datasource
            bool browse = true;
            // The loop stops when Browse returns false (the user gave up) or a usable source is
            // found. A first cancel leaves the list empty and the title unchanged.
            bool foundFeatures = false;
            string msg = string.Empty;
            while (browse && !foundFeatures)
            {
                //show the browse dialogue
                if (m_bEsri)
                    browse = fgdbBrowseBox.Browse();
                else
                    browse = stringFileBrowseBox.Browse();

                if (browse)
                {
                    string datasource = m_bEsri ? fgdbBrowseBox.CurrentValue() : stringFileBrowseBox.CurrentValue();

                    // A geodatabase is a folder, so it is checked with Directory.Exists; a
                    // geostring is a single file.
                    bool bEsriOrGeostringFound = m_bEsri ? Directory.Exists(datasource) : File.Exists(datasource);
                    
                    if (bEsriOrGeostringFound)
                    {
                        // The comparison is exact and ordinal: picking the loaded source again
                        // gives a message and another browse, but the same path with different
                        // letter case or separators gets through.
                        if (datasource != sourceFile)
                        {
                            using (IGeoString geoString = !m_bEsri ? GeoString.OpenRead(datasource) : GeoString.ArcOpen(datasource))
                            {
                                // A null result is reported as a failed open, so the loop
                                // continues instead of throwing.
                                if (geoString != null)
                                {
                                    List<string> featureNames = geoString.GetFeatureNames();

                                    // Only a non-empty source ends the loop; its names are added
                                    // once, so the list is never filled from a rejected source.
                                    if (featureNames.Count > 0)
                                    {
                                        foundFeatures = true;
                                        if (m_bEsri)
                                        {
                                            Text = String.Format(_("Import Feature Classes from {0}"), Path.GetFileName(datasource));
                                        }
                                        else
                                        {
                                            Text = String.Format(_("Import Features from {0}"), Path.GetFileName(datasource));
                                        }
                                        //update the features box
                                        featuresBox.Items.AddRange(featureNames.ToArray());
                                    }
                                    else
                                    {
                                        if (m_bEsri) 
                                            msg = String.Format(_("{0} does not contain any feature classes. Please try again."), datasource);
                                        else
                                            msg = String.Format(_("{0} does not contain any features. Please try again."), datasource);
                                    }
                                }
                                else
                                {
                                    msg = String.Format(_("Failed to open {0}. Please try again."), datasource);
                                }
                            }
                        }
                        else
                        {
                            if (m_bEsri)
                                msg = String.Format(_("{0} is the currently loaded Interpretations Geodatabase. Please try again."), datasource);
                            else
                                msg = String.Format(_("{0} is the currently loaded Geostring file. Please try again."), datasource);
                        }
                    }
                    else
                    {
                        msg = String.Format(_("{0} does not exist. Please try again."), datasource);
                    }
                    // Every branch that leaves foundFeatures false sets msg first, so this message
                    // is never empty.
                    if (!foundFeatures)
                    {
                        System.Windows.Forms.MessageBox.Show(msg, _("Browsing Error"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
       
        /// <summary>
        /// Gets the path of the selected string file.
        /// </summary>
        public string StringFile
        {
            get
            {
                // Returns the chosen source even when the user cancelled browsing, in which case
                // it may be empty.
                if(!m_bEsri)
                    return stringFileBrowseBox.CurrentValue();
                else
                    return fgdbBrowseBox.CurrentValue();
            }
        }

        /// <summary>
        /// Gets the names of the string from the selected string file.
        /// </summary>
        public List<string> Features
        {
            get
            {
                List<string> Features = new List<string>();

                // Lists every name offered, selected or not, in the order GetFeatureNames returned
                // them.
                foreach (string Feature in featuresBox.Items)
                {
                    Features.Add(Feature);
                }

                return Features;
            }
        }

        /// <summary>
        /// Gets the names of the selected Geostrings.
        /// </summary>
        public List<string> SelectedFeatures
        {
            get
            {
                List<string> Features = new List<string>();

                // Because of MultiSimple selection, each click toggles one item, so this can hold
                // any subset of the list.
                foreach (string Feature in featuresBox.SelectedItems)
                {
                    Features.Add(Feature);
                }

                return Features;
            }
        }

        /// <summary>
        /// Validates the dialog
        /// </summary>
        /// <param name="strINIError">An error occurred while validating.</param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;
            // The base checks run first; the selection check below runs only if they pass, so one
            // error shows at a time.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
            }

            if (valid)
            {
                // An empty list also fails here, which covers the case where browsing was
                // cancelled.
                if (featuresBox.SelectedItems.Count == 0)
                {
                    string msg = String.Empty;
                    if (m_bEsri)
                        msg = _("Select at least one feature class.");
                    else
                        msg = _("Select at least one feature.");
                    valid = false;
                    ControlErrorProvider.SetError(featuresBox, msg);
                }
            }

            return valid;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            if (!bValidateDialog())
            {
                // None overrides the OK result from btnOK, keeping the dialog open with the error
                // shown beside featuresBox.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFeatures));
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.fgdbBrowseBox = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.featuresBox = new System.Windows.Forms.ListBox();
            this.featuresLabel = new Ixritra.GX.Controls.LabelControl();
            this.stringFileBrowseBox = new Ixritra.GX.Controls.FileEditControl();
            this.panelControl1.SuspendLayout();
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
            // fgdbBrowseBox
            // 
            resources.ApplyResources(this.fgdbBrowseBox, "fgdbBrowseBox");
            this.fgdbBrowseBox.ErrorProviderBuddy = null;
            this.fgdbBrowseBox.GeodatabaseLocation = "";
            this.fgdbBrowseBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
            this.fgdbBrowseBox.Name = "fgdbBrowseBox";
            // 
            // featuresBox
            // 
            this.featuresBox.FormattingEnabled = true;
            resources.ApplyResources(this.featuresBox, "featuresBox");
            this.featuresBox.Name = "featuresBox";
            this.featuresBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            // 
            // featuresLabel
            // 
            resources.ApplyResources(this.featuresLabel, "featuresLabel");
            this.featuresLabel.BuddyControl = this.featuresBox;
            this.featuresLabel.ForceRequired = true;
            this.featuresLabel.Name = "featuresLabel";
            // 
            // stringFileBrowseBox
            // 
            resources.ApplyResources(this.stringFileBrowseBox, "stringFileBrowseBox");
            this.stringFileBrowseBox.DisplayOverwritePromptgDuringValidation = default(Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum);
            this.stringFileBrowseBox.ErrorProviderBuddy = null;
            this.stringFileBrowseBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.stringFileBrowseBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geostrings};
            this.stringFileBrowseBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
            this.stringFileBrowseBox.Name = "stringFileBrowseBox";
            // 
            // ImportFeatures
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.stringFileBrowseBox);
            this.Controls.Add(this.featuresBox);
            this.Controls.Add(this.featuresLabel);
            this.Controls.Add(this.fgdbBrowseBox);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_importfeatures";
            this.Name = "ImportFeatures";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
