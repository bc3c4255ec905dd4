/*
 * Shows a borderless start dialog whose only outcome is a project path or nothing. Display picks a
 * configuration from the viewer and target flags, drops recent paths whose files no longer exist,
 * and shows the form modally. The constructor translates the controls, lists up to six recent
 * projects and widens the right panel to fit the translated links. A recent-project entry, the
 * open link and the create link each set DialogResult to OK together with SelectedProjectFilename,
 * which closes the form. Display then returns that path. The close button or Esc leaves it
 * returning an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Properties;

namespace Ixritra.GX.Startup
{
    /// <summary>
    /// Borderless dialog for creating, opening or reopening a project. Closing with OK leaves the
    /// chosen path in SelectedProjectFilename, and Display returns it.
    /// </summary>
    [Translation("core", "GettingStarted")]
    public class CreateOrOpenProjectDialog : TranslateForm
    {
        /// <summary>
        /// Set only together with DialogResult.OK, and stays null when the dialog is cancelled.
        /// </summary>
        public string SelectedProjectFilename { get; private set; }

        /// <summary>
        /// Display keeps at most this many existing recent projects, but
        /// InitializeRecentProjectLinks shows only the first 6.
        /// </summary>
        private const int MaxMRUListSize = 16;

        /// <summary>
        /// Only the support-resources and e-learning link handlers read this. It is assigned after
        /// the recent links are built, which is fine because those handlers run only on a click.
        /// </summary>
        private IGettingStartedDialogConfiguration config;                                  // Provides information about slides, etc., to display
        /// <summary>
        /// Display always passes an array built by ToArray. A null here would throw at the Length
        /// check in InitializeRecentProjectLinks.
        /// </summary>
        private string[] recentProjects;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel recentProjectsFlowLayout;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button upperRightCloseButton;
        private System.Windows.Forms.LinkLabel eLearningLink;
        private System.Windows.Forms.LinkLabel appHelpLink;
        private System.Windows.Forms.LinkLabel supportResourcesLink;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel middlePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Panel rightSpacer;
        private System.Windows.Forms.Panel rightLine;
        private System.Windows.Forms.LinkLabel createNewProjectLink;
        private System.Windows.Forms.LinkLabel openProjectLink;

        public CreateOrOpenProjectDialog(IGettingStartedDialogConfiguration config, string[] recentProjects)
        {
            // The controls must exist before TranslateControls rewrites their text.
            InitializeComponent();

            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            // InitializeRecentProjectLinks reads this field rather than a parameter, so it must be
            // assigned first.
            this.recentProjects = recentProjects;
            InitializeRecentProjectLinks(x => MakeDisplayName(x));                      // Truncates the display name

            this.config = config;

            BackColor = ColorTranslator.FromHtml("#888888");

            // Runs after TranslateControls so the link widths are those of the translated text.
            AdjustPanelsForTranslation();
        }

        /// <summary>
        /// The right panel takes the widest link plus 6 and is never narrower than 194 + 6. For
        /// example, a widest link of 230 gives 236, and links all narrower than 194 give 200.
        /// </summary>
        private void AdjustPanelsForTranslation()
        {
            var requestedWidth =
                new int[]
                {
                    createNewProjectLink.Width,
                    openProjectLink.Width,
                    supportResourcesLink.Width,
                    appHelpLink.Width,
                    eLearningLink.Width,
                    /* the default width */ 194
                 }.Max() + 6 /* to avoid ellipses */;

            rightPanel.Width = requestedWidth;
        }

        /// <summary>
        /// Rebuilds the list from scratch, with layout suspended so that adding several entries
        /// causes only one relayout. An empty array shows a notice instead of links.
        /// </summary>
        private void InitializeRecentProjectLinks(Func<string, string> displayNameFunc)
        {
            recentProjectsFlowLayout.SuspendLayout();

            // Clearing first lets the list be rebuilt without duplicating entries.
            recentProjectsFlowLayout.Controls.Clear();

            if (recentProjects.Length == 0)
            {
                // This notice is added only when no recent project passed the file-existence
                // filter in Display.
                Label noRecentProjectsNotice = new Label();
                noRecentProjectsNotice.Text = _("No recent projects");
                noRecentProjectsNotice.AutoSize = true;
                // Width 0 means no width limit, and the height is capped at 22 px.
                noRecentProjectsNotice.MaximumSize = new Size(0, 22);
                noRecentProjectsNotice.Margin = new Padding(0);
                // The size is in pixels, so the notice does not scale with the point-based font
                // settings of other controls.
                noRecentProjectsNotice.Font = new Font(_n("Segoe UI"), 13, GraphicsUnit.Pixel);
                noRecentProjectsNotice.ForeColor = Color.FromArgb(119, 119, 119);
                recentProjectsFlowLayout.Controls.Add(noRecentProjectsNotice);
            }
            else
            {
                int i = 0;
                foreach (string filename in recentProjects)
                {
                    // Each entry gets the shortened name for its label and the full filename
                    // separately. recentProjectLinkLabel_Click reads the full filename back
                    // through Path.
                    RecentProject project = new RecentProject(
                        new EventHandler(recentProjectLinkLabel_Click),
                        displayNameFunc(filename),
                        filename);

                    recentProjectsFlowLayout.Controls.Add(project);

                    // Because of the pre-increment, the loop stops right after the sixth entry is
                    // added.
                    if (++i >= 6)
                    {
                        break;
                    }
                }
            }

            // The layout work postponed by SuspendLayout happens here once, for all entries added.
            recentProjectsFlowLayout.ResumeLayout();
        }

        /// <summary>
        /// For example, C:\Data\Basin.gpf gives Basin.
        /// </summary>
        private string MakeDisplayName(string filename)
        {
            return Path.GetFileNameWithoutExtension(filename);
        }

        /// <summary>
        /// This returns the path unchanged. Passing it to InitializeRecentProjectLinks instead of
        /// MakeDisplayName would label entries with full paths.
        /// </summary>
        private string FullDisplayName(string filename)
        {
            return filename;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it once this handler returns, so the
        /// filename is in place before Display reads it.
        /// </summary>
        void recentProjectLinkLabel_Click(object sender, EventArgs e)
        {
            // The sender is the RecentProject given this handler in InitializeRecentProjectLinks,
            // so its Path is the full filename.
            RecentProject project = sender as RecentProject;
            DialogResult = DialogResult.OK;
            SelectedProjectFilename = project.Path;
        }

        private void openProjectLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                // With RestoreDirectory set, the working directory is put back after browsing, so
                // later dialogs start from the same folder again.
                fileDialog.InitialDirectory = Environment.CurrentDirectory;
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = _("Open Project");
                fileDialog.Filter = string.Format(_n("{0} (*.gpf)|*.gpf|{1} (*.gws)|*.gws"), _("Ixritra Projects"), _("Workspaces"));
                fileDialog.FilterIndex = 0;

                // On Cancel, DialogResult is left unchanged and the start dialog stays open for
                // another choice.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                    SelectedProjectFilename = fileDialog.FileName;
                }
            }
        }

        private void createNewProjectLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                // For example, typing Basin in the Basin folder yields a FileName ending in
                // Basin.gpf.
                fileDialog.AddExtension = true;
                fileDialog.Filter = string.Format(_n("{0} (*.gpf)|*.gpf"), _("Ixritra Projects"));
                fileDialog.FilterIndex = 0;
                fileDialog.InitialDirectory = Environment.CurrentDirectory;
                fileDialog.OverwritePrompt = true;
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = _("New Project");

                // OverwritePrompt has already asked the user to confirm replacing. The existing
                // file is then deleted here, before the caller creates the project. If deletion
                // fails, the user is warned and the save dialog reopens. Only Cancel leaves the
                // loop without a selection.
                while (true)
                {
                    // Each pass reopens the same configured dialog, so a failed replacement lets
                    // the user choose another name.
                    DialogResult result = fileDialog.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        break;
                    }

                    // Because OverwritePrompt is set, an existing file reaches this point only
                    // after the user confirmed replacing it.
                    if (File.Exists(fileDialog.FileName))
                    {
                        try
                        {
                            File.Delete(fileDialog.FileName);
                            DialogResult = DialogResult.OK;
                            SelectedProjectFilename = fileDialog.FileName;
                            break;
                        }
                        catch (Exception ex)
                        {
                            // The message shows the project name without its extension plus the
                            // exception text, and the loop then repeats.
                            MessageBox.Show(
                                string.Format(_("Unable to replace project '{0}': {1}"),
                                    Path.GetFileNameWithoutExtension(fileDialog.FileName),
                                    ex.Message),
                                _("New Project"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // No file is created here. The form only reports the chosen path to the
                        // caller.
                        DialogResult = DialogResult.OK;
                        SelectedProjectFilename = fileDialog.FileName;
                        break;
                    }
                }
            }
        }

        #region Upper right close button
        /// <summary>
        /// The hover image and the normal image are swapped back on MouseLeave, so the button shows
        /// the hover look only while the pointer is over it.
        /// </summary>
        private void upperRightCloseButton_MouseEnter(object sender, EventArgs e)
        {
            upperRightCloseButton.Image = Resources.GettingStarted_CloseHover;
        }

        private void upperRightCloseButton_MouseLeave(object sender, EventArgs e)
        {
            upperRightCloseButton.Image = Resources.GettingStarted_Close;
        }

        #endregion

        #region Lower right links

        private void supportResourcesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The URL comes from the configuration Display chose, so it differs between viewer,
            // target and default modes.
            Core.Rights.AuthenticateAndNavigate(config.SupportResourcesLinkUrl);
        }

        private void appHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Desk.Help.Show(_n(""));
        }

        private void eLearningLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Core.Rights.AuthenticateAndNavigate(config.ELearningLinkUrl);
        }

        #endregion

        /// <summary>
        /// When both flags are set, the viewer flag wins over target. Returns the chosen path, or
        /// an empty string when the dialog is cancelled or closed.
        /// </summary>
        public static string Display(string[] recentProjects, bool showForTarget, bool showForViewer, string lang)
        {
            IGettingStartedDialogConfiguration config;

            // This checks the viewer flag first, so it overrides showForTarget.
            if (showForViewer)
            {
                config = new GettingStartedDialogOMViewerConfiguration(lang);
            }
            else if (showForTarget)
            {
                config = new GettingStartedDialogTargetConfiguration(lang);
            }
            else
            {
                config = new GettingStartedDialogOMConfiguration(lang);
            }

            // Missing files are dropped before the limit applies, so up to 16 existing paths
            // remain in their original order.
            recentProjects = recentProjects.Where(proj => File.Exists(proj)).Take(MaxMRUListSize).ToArray();

            // The form is disposed only after SelectedProjectFilename has been read inside this
            // block.
            using (CreateOrOpenProjectDialog form = new CreateOrOpenProjectDialog(config, recentProjects))
            {
                // The close button carries DialogResult.Cancel and is the form's CancelButton, so
                // both it and Esc end here with a non-OK result.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return form.SelectedProjectFilename;
                }
                else
                {
                    // Callers tell a cancel apart from a choice by this empty string.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// In InitializeComponent, components is never assigned, so the null check skips it and
        /// only the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources.
        /// Code-set colours, images and handlers are applied around those calls. Each panel resumes
        /// layout without relayout until the form's final ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateOrOpenProjectDialog));
            this.recentProjectsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.createNewProjectLink = new System.Windows.Forms.LinkLabel();
            this.openProjectLink = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.rightSpacer = new System.Windows.Forms.Panel();
            this.rightLine = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.supportResourcesLink = new System.Windows.Forms.LinkLabel();
            this.eLearningLink = new System.Windows.Forms.LinkLabel();
            this.appHelpLink = new System.Windows.Forms.LinkLabel();
            this.upperRightCloseButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.rightSpacer.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // recentProjectsFlowLayout
            // 
            resources.ApplyResources(this.recentProjectsFlowLayout, "recentProjectsFlowLayout");
            this.recentProjectsFlowLayout.Name = "recentProjectsFlowLayout";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.upperRightCloseButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.middlePanel);
            this.panel2.Controls.Add(this.rightSpacer);
            this.panel2.Controls.Add(this.rightPanel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // middlePanel
            // 
            this.middlePanel.BackColor = System.Drawing.Color.Transparent;
            this.middlePanel.Controls.Add(this.createNewProjectLink);
            this.middlePanel.Controls.Add(this.openProjectLink);
            this.middlePanel.Controls.Add(this.label1);
            this.middlePanel.Controls.Add(this.recentProjectsFlowLayout);
            resources.ApplyResources(this.middlePanel, "middlePanel");
            this.middlePanel.Name = "middlePanel";
            // 
            // createNewProjectLink
            // 
            this.createNewProjectLink.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
            resources.ApplyResources(this.createNewProjectLink, "createNewProjectLink");
            this.createNewProjectLink.Image = Resources.Ixritra_Project_24x24;
            this.createNewProjectLink.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
            this.createNewProjectLink.Name = "createNewProjectLink";
            this.createNewProjectLink.TabStop = true;
            this.createNewProjectLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.createNewProjectLink_LinkClicked);
            // 
            // openProjectLink
            // 
            this.openProjectLink.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
            resources.ApplyResources(this.openProjectLink, "openProjectLink");
            this.openProjectLink.Image = Resources.folder_open_24x24;
            this.openProjectLink.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
            this.openProjectLink.Name = "openProjectLink";
            this.openProjectLink.TabStop = true;
            this.openProjectLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openProjectLink_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label1.Name = "label1";
            // 
            // rightSpacer
            // 
            this.rightSpacer.BackColor = System.Drawing.Color.Transparent;
            this.rightSpacer.Controls.Add(this.rightLine);
            resources.ApplyResources(this.rightSpacer, "rightSpacer");
            this.rightSpacer.Name = "rightSpacer";
            // 
            // rightLine
            // 
            this.rightLine.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
            resources.ApplyResources(this.rightLine, "rightLine");
            this.rightLine.Name = "rightLine";
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightPanel.Controls.Add(this.supportResourcesLink);
            this.rightPanel.Controls.Add(this.eLearningLink);
            this.rightPanel.Controls.Add(this.appHelpLink);
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // supportResourcesLink
            // 
            this.supportResourcesLink.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
            resources.ApplyResources(this.supportResourcesLink, "supportResourcesLink");
            this.supportResourcesLink.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
            this.supportResourcesLink.Name = "supportResourcesLink";
            this.supportResourcesLink.TabStop = true;
            this.supportResourcesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportResourcesLink_LinkClicked);
            // 
            // eLearningLink
            // 
            this.eLearningLink.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
            resources.ApplyResources(this.eLearningLink, "eLearningLink");
            this.eLearningLink.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
            this.eLearningLink.Name = "eLearningLink";
            this.eLearningLink.TabStop = true;
            this.eLearningLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.eLearningLink_LinkClicked);
            // 
            // appHelpLink
            // 
            this.appHelpLink.ActiveLinkColor = System.Drawing.Color.FromArgb(24, 80, 117);
            resources.ApplyResources(this.appHelpLink, "appHelpLink");
            this.appHelpLink.LinkColor = System.Drawing.Color.FromArgb(0, 136, 204);
            this.appHelpLink.Name = "appHelpLink";
            this.appHelpLink.TabStop = true;
            this.appHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.appHelpLink_LinkClicked);
            // 
            // upperRightCloseButton
            // 
            resources.ApplyResources(this.upperRightCloseButton, "upperRightCloseButton");
            this.upperRightCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.upperRightCloseButton.FlatAppearance.BorderSize = 0;
            this.upperRightCloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.upperRightCloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.upperRightCloseButton.Image = Resources.GettingStarted_Close;
            this.upperRightCloseButton.Name = "upperRightCloseButton";
            this.upperRightCloseButton.UseVisualStyleBackColor = true;
            this.upperRightCloseButton.MouseEnter += new System.EventHandler(this.upperRightCloseButton_MouseEnter);
            this.upperRightCloseButton.MouseLeave += new System.EventHandler(this.upperRightCloseButton_MouseLeave);
            // 
            // CreateOrOpenProjectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.upperRightCloseButton;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreateOrOpenProjectDialog";
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.middlePanel.PerformLayout();
            this.rightSpacer.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.rightPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
