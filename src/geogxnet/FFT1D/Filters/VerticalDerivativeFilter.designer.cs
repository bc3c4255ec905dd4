namespace Ixritra.GX.FFT1D.Filters
{
    partial class VerticalDerivativeFilter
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Ixritra.GX.FFT1D.Filters.VerticalDerivativeFilter));
            this.VerticalDerivativeGroup = new global::Ixritra.GX.Controls.GroupBoxControl();
            this.labelControl1 = new global::Ixritra.GX.Controls.LabelControl();
            this.derivativeOrderControl = new global::Ixritra.GX.Controls.EditRealControl();
            this.VerticalDerivativeGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // VerticalDerivativeGroup
            //
            this.VerticalDerivativeGroup.Controls.Add(this.labelControl1);
            this.VerticalDerivativeGroup.Controls.Add(this.derivativeOrderControl);
            resources.ApplyResources(this.VerticalDerivativeGroup, "VerticalDerivativeGroup");
            this.VerticalDerivativeGroup.Name = "VerticalDerivativeGroup";
            this.VerticalDerivativeGroup.TabStop = false;
            //
            // labelControl1
            //
            this.labelControl1.BuddyControl = this.derivativeOrderControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            //
            // derivativeOrderControl
            //
            resources.ApplyResources(this.derivativeOrderControl, "derivativeOrderControl");
            this.derivativeOrderControl.ErrorProviderBuddy = null;
            this.derivativeOrderControl.MaximumLength = 32767;
            this.derivativeOrderControl.MinimumValue = 0D;
            this.derivativeOrderControl.Name = "derivativeOrderControl";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VerticalDerivativeGroup);
            this.Name = "VerticalDerivativeFilter";
            this.VerticalDerivativeGroup.ResumeLayout(false);
            this.VerticalDerivativeGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private global::Ixritra.GX.Controls.GroupBoxControl VerticalDerivativeGroup;
        private global::Ixritra.GX.Controls.LabelControl labelControl1;
        private global::Ixritra.GX.Controls.EditRealControl derivativeOrderControl;
    }
}
