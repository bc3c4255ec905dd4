using System;
using System.Resources;
using System.Windows.Forms;

namespace TelleDor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBoxEnableTesting;
        private Button buttonAbortNow;
        private TextBox textBox1;
        private TextBox textBox2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.checkBoxEnableTesting = new System.Windows.Forms.CheckBox();
            this.buttonAbortNow = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // checkBoxEnableTesting
            // 
            this.checkBoxEnableTesting.AutoSize = true;
            this.checkBoxEnableTesting.Location = new System.Drawing.Point(12, 12);
            this.checkBoxEnableTesting.Name = "checkBoxEnableTesting";
            this.checkBoxEnableTesting.Size = new System.Drawing.Size(127, 17);
            this.checkBoxEnableTesting.TabIndex = 0;
            this.checkBoxEnableTesting.Text = "Enable Testing Mode";
            this.checkBoxEnableTesting.UseVisualStyleBackColor = true;
            this.checkBoxEnableTesting.CheckedChanged += new System.EventHandler(this.checkBoxEnableTesting_CheckedChanged);
            // 
            // buttonAbortNow
            // 
            this.buttonAbortNow.Location = new System.Drawing.Point(12, 174);
            this.buttonAbortNow.Name = "buttonAbortNow";
            this.buttonAbortNow.Size = new System.Drawing.Size(191, 23);
            this.buttonAbortNow.TabIndex = 1;
            this.buttonAbortNow.Text = "Abort application right now";
            this.buttonAbortNow.UseVisualStyleBackColor = true;
            this.buttonAbortNow.Click += new System.EventHandler(this.buttonAbortNow_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 35);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(335, 133);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 203);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(335, 120);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 335);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonAbortNow);
            this.Controls.Add(this.checkBoxEnableTesting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "TelleDor Utility";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
