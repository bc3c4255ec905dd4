/*
 * Shows a modal message dialog with a caption, a subject, a message, an optional details box and
 * an icon chosen by MessageType. Both Show overloads build a new instance through the private
 * constructor. They overwrite only the fields given non-empty text, so the defaults remain: title
 * "Ixritra Geochemistry" and blank labels. They then set the icon and block in ShowDialog. When
 * there is no details text, the advanced button is hidden and the form shrinks to its minimum
 * size. OK closes the form by setting DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Ixritra.GX;
using Ixritra.GX.Controls;
using System.Windows.Forms;


namespace Ixritra.GX.Controls.Helpers
{
    [TranslationAttribute("core", "GX/Controls")]
    public class ErrorTool : HelpForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        private ButtonControl btnOK;
        private System.Windows.Forms.Label lblsubject;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Hidden whenever there is no details text.
        /// </summary>
        private AdvancedButtonControl advancedButtonControl1;

        private ErrorTool()
        {
            InitializeComponent();
            // The Click handler is attached here rather than in InitializeComponent.
            btnOK.Click += new EventHandler(btnOK_Click);    
            Text = _("Ixritra Geochemistry");
            lblsubject.Text = string.Empty;
            lblMessage.Text = string.Empty;
            txtDetails.Text = string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        public static void Show(string caption, string subject, string message, string details, MessageType messagetype)
        {
            var e = new ErrorTool();
            if (!string.IsNullOrEmpty(caption))
                e.Text = caption;
            if (!string.IsNullOrEmpty(subject))
                e.lblsubject.Text = subject;
            if (!string.IsNullOrEmpty(message))
                e.lblMessage.Text = message;
            if (!string.IsNullOrEmpty(details))
                e.txtDetails.Text = details;
            else
            {
                e.advancedButtonControl1.Visible = false;
                // Shrinking to MinimumSize drops the space the details area would otherwise take.
                e.Size = e.MinimumSize;
            }

            AssignPictureByMessageType(messagetype, e.pictureBox1);
            // Redraws the picture box so the icon assigned just before is painted.
            e.pictureBox1.Refresh();
            e.ShowDialog();
        }

        /// <summary>
        /// Each of the four enum members maps to the matching system icon as a bitmap; the default
        /// branch is only reached by a cast value outside the enum and leaves the box with the
        /// image it has.
        /// </summary>
        private static void AssignPictureByMessageType(MessageType messagetype, PictureBox pb)
        {
            switch (messagetype)
            {
                case MessageType.Error:
                    pb.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageType.Information:
                    pb.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageType.Question:
                    pb.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageType.Warning:
                    pb.Image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Overload without details; it always hides the advanced button and uses the minimum size.
        /// </summary>
        public static void Show(string caption, string subject, string message, MessageType messagetype)
        {
            var e = new ErrorTool();
            if (!string.IsNullOrEmpty(caption))
                e.Text = caption;
            if (!string.IsNullOrEmpty(subject))
                e.lblsubject.Text = subject;
            if (!string.IsNullOrEmpty(message))
                e.lblMessage.Text = message;
            e.advancedButtonControl1.Visible = false;
            e.Size = e.MinimumSize;
            AssignPictureByMessageType(messagetype, e.pictureBox1);
            e.pictureBox1.Refresh();
            e.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorTool));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblsubject = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panelControl1 = new PanelControl();
            this.advancedButtonControl1 = new AdvancedButtonControl();
            this.btnOK = new ButtonControl();
            this.txtDetails = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblsubject
            // 
            resources.ApplyResources(this.lblsubject, "lblsubject");
            this.lblsubject.AutoEllipsis = true;
            this.lblsubject.Name = "lblsubject";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Name = "lblMessage";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.advancedButtonControl1);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // txtDetails
            // 
            resources.ApplyResources(this.txtDetails, "txtDetails");
            this.txtDetails.Name = "txtDetails";
            // 
            // ErrorTool
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblsubject);
            this.Controls.Add(this.pictureBox1);
            this.HelpButton = false;
            this.HelpTopicID = "geogxnet.gfa_messagebox2";
            this.Name = "ErrorTool";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public enum MessageType
        {
            Information,
            Error,
            Question,
            Warning
        };
    }
}
