/*
 * Reports a metadata synchronization result by showing how many data packages were updated and how
 * many failed, and offers a button that opens the error log. The failed count is derived, not
 * passed in: 10 datasets with 7 successes shows 3. The log is opened through the shell only if the
 * file exists. Otherwise, or if starting it throws, an error message box is shown instead.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using Ixritra.MetaDataEditor.Resources;

namespace Ixritra.MetaDataEditor
{
    public class SynchronizeMessageBox : Form
    {
        private String errorLogFile;

        private IContainer components = null;
        private Label lUpdatedTitle;
        private Label lErrorTitle;
        private Label lNumberUpdated;
        private Label lNumberFailed;
        private Button bOK;
        private Button bViewErrorLog;

        public SynchronizeMessageBox(int numberOfDatasets, int numberOfSuccesses, string logFile)
        {
            InitializeComponent();
            lNumberUpdated.Text = numberOfSuccesses.ToString();
            lNumberFailed.Text = (numberOfDatasets - numberOfSuccesses).ToString();
            errorLogFile = logFile;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bViewErrorLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(errorLogFile))
                {
                    Process runner = new Process();
                    // Shell execution opens the log with the program associated with its file
                    // type, rather than trying to run it as an executable.
                    runner.StartInfo.UseShellExecute = true;
                    runner.StartInfo.FileName = errorLogFile;
                    runner.Start();
                }
                else
                {
                    // The missing path is put into the message so the user can see which file was
                    // expected.
                    MessageBox.Show(this, string.Format(Questions.SYNC_WITH_DATABASE_REPORT_MISSING_LOGFILE, errorLogFile), Questions.SYNC_WITH_DATABASE_REPORT_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, string.Format(Questions.SYNC_WITH_DATABASE_REPORT_EXCEPTION, ex.Message), Questions.SYNC_WITH_DATABASE_REPORT_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lUpdatedTitle = new System.Windows.Forms.Label();
            this.lErrorTitle = new System.Windows.Forms.Label();
            this.lNumberUpdated = new System.Windows.Forms.Label();
            this.lNumberFailed = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.bViewErrorLog = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lUpdatedTitle
            // 
            this.lUpdatedTitle.AutoSize = true;
            this.lUpdatedTitle.Location = new System.Drawing.Point(13, 13);
            this.lUpdatedTitle.Name = "lUpdatedTitle";
            this.lUpdatedTitle.Size = new System.Drawing.Size(181, 13);
            this.lUpdatedTitle.TabIndex = 0;
            this.lUpdatedTitle.Text = "Number of data package(s) updated:";
            // 
            // lErrorTitle
            // 
            this.lErrorTitle.AutoSize = true;
            this.lErrorTitle.Location = new System.Drawing.Point(13, 35);
            this.lErrorTitle.Name = "lErrorTitle";
            this.lErrorTitle.Size = new System.Drawing.Size(190, 13);
            this.lErrorTitle.TabIndex = 1;
            this.lErrorTitle.Text = "Number of data package(s) with errors:";
            // 
            // lNumberUpdated
            // 
            this.lNumberUpdated.Location = new System.Drawing.Point(209, 13);
            this.lNumberUpdated.Name = "lNumberUpdated";
            this.lNumberUpdated.Size = new System.Drawing.Size(57, 23);
            this.lNumberUpdated.TabIndex = 2;
            // 
            // lNumberFailed
            // 
            this.lNumberFailed.Location = new System.Drawing.Point(209, 35);
            this.lNumberFailed.Name = "lNumberFailed";
            this.lNumberFailed.Size = new System.Drawing.Size(57, 23);
            this.lNumberFailed.TabIndex = 3;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(152, 62);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bViewErrorLog
            // 
            this.bViewErrorLog.Location = new System.Drawing.Point(57, 63);
            this.bViewErrorLog.Name = "bViewErrorLog";
            this.bViewErrorLog.Size = new System.Drawing.Size(89, 23);
            this.bViewErrorLog.TabIndex = 5;
            this.bViewErrorLog.Text = "View Error Log";
            this.bViewErrorLog.UseVisualStyleBackColor = true;
            this.bViewErrorLog.Click += new System.EventHandler(this.bViewErrorLog_Click);
            // 
            // SynchronizeMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 98);
            this.Controls.Add(this.bViewErrorLog);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.lNumberFailed);
            this.Controls.Add(this.lNumberUpdated);
            this.Controls.Add(this.lErrorTitle);
            this.Controls.Add(this.lUpdatedTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynchronizeMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metadata Synchronization Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
