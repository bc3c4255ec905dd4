namespace Ixritra.GX.FFT2D.Filters
{
    partial class DifferentialReductionToPoleFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DifferentialReductionToPoleFilter));
            this.amplitudeInclinationControl = new Ixritra.GX.Controls.EditRealControl();
            this.amplitudeInclinationLabel = new Ixritra.GX.Controls.LabelControl();
            this.surveyDateLabel = new Ixritra.GX.Controls.LabelControl();
            this.dateControl = new Ixritra.GX.Controls.EditStringControl();
            this.DifferentialReductionToPoleGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.inputGridFileLabelControl = new Ixritra.GX.Controls.LabelControl();
            this.inputGridFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.DifferentialReductionToPoleGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // amplitudeInclinationControl
            // 
            resources.ApplyResources(this.amplitudeInclinationControl, "amplitudeInclinationControl");
            this.amplitudeInclinationControl.ErrorProviderBuddy = null;
            this.amplitudeInclinationControl.MaximumLength = 32767;
            this.amplitudeInclinationControl.MaximumValue = 90D;
            this.amplitudeInclinationControl.MinimumValue = -90D;
            this.amplitudeInclinationControl.Name = "amplitudeInclinationControl";
            this.amplitudeInclinationControl.Value = -1E+32D;
            // 
            // amplitudeInclinationLabel
            // 
            this.amplitudeInclinationLabel.BuddyControl = this.amplitudeInclinationControl;
            resources.ApplyResources(this.amplitudeInclinationLabel, "amplitudeInclinationLabel");
            this.amplitudeInclinationLabel.Name = "amplitudeInclinationLabel";
            // 
            // surveyDateLabel
            // 
            this.surveyDateLabel.BuddyControl = this.dateControl;
            resources.ApplyResources(this.surveyDateLabel, "surveyDateLabel");
            this.surveyDateLabel.Name = "surveyDateLabel";
            // 
            // dateControl
            // 
            resources.ApplyResources(this.dateControl, "dateControl");
            this.dateControl.DefaultValue = "";
            this.dateControl.ErrorProviderBuddy = null;
            this.dateControl.Mask = "^\\d{4}[/]\\d{1,2}[/]\\d{1,2}$";
            this.dateControl.Name = "dateControl";
            this.dateControl.UsePasswordChars = false;
            // 
            // DifferentialReductionToPoleGroup
            // 
            this.DifferentialReductionToPoleGroup.Controls.Add(this.inputGridFileLabelControl);
            this.DifferentialReductionToPoleGroup.Controls.Add(this.inputGridFileControl);
            this.DifferentialReductionToPoleGroup.Controls.Add(this.dateControl);
            this.DifferentialReductionToPoleGroup.Controls.Add(this.surveyDateLabel);
            this.DifferentialReductionToPoleGroup.Controls.Add(this.amplitudeInclinationLabel);
            this.DifferentialReductionToPoleGroup.Controls.Add(this.amplitudeInclinationControl);
            resources.ApplyResources(this.DifferentialReductionToPoleGroup, "DifferentialReductionToPoleGroup");
            this.DifferentialReductionToPoleGroup.Name = "DifferentialReductionToPoleGroup";
            this.DifferentialReductionToPoleGroup.TabStop = false;
            // 
            // inputGridFileLabelControl
            // 
            this.inputGridFileLabelControl.BuddyControl = this.inputGridFileControl;
            resources.ApplyResources(this.inputGridFileLabelControl, "inputGridFileLabelControl");
            this.inputGridFileLabelControl.Name = "inputGridFileLabelControl";
            // 
            // inputGridFileControl
            // 
            resources.ApplyResources(this.inputGridFileControl, "inputGridFileControl");
            this.inputGridFileControl.ErrorProviderBuddy = null;
            this.inputGridFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputGridFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Grid};
            this.inputGridFileControl.Name = "inputGridFileControl";
            // 
            // DifferentialReductionToPoleFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DifferentialReductionToPoleGroup);
            this.Name = "DifferentialReductionToPoleFilter";
            this.DifferentialReductionToPoleGroup.ResumeLayout(false);
            this.DifferentialReductionToPoleGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixritra.GX.Controls.EditRealControl amplitudeInclinationControl;
        private Ixritra.GX.Controls.LabelControl amplitudeInclinationLabel;
        private Ixritra.GX.Controls.LabelControl surveyDateLabel;
        private Ixritra.GX.Controls.EditStringControl dateControl;
        private Ixritra.GX.Controls.GroupBoxControl DifferentialReductionToPoleGroup;
        private Ixritra.GX.Controls.LabelControl inputGridFileLabelControl;
        private Ixritra.GX.Controls.FileEditControl inputGridFileControl;
    }
}
