/*
 * A borderless Panel fixed at 690 by 350 pixels that holds a title and a sub-title as localizable
 * designer properties. The constructor sets the size, border, margin and padding on the base
 * Panel. The redeclared layout properties below forward to the base and carry DefaultValue
 * attributes that match those constructor values, so the designer does not write them out.
 * MinimumSize and BorderStyle drop every assignment, so they keep the values the constructor set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Ixritra.GX.Controls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(WizardPage), "WizardPage.bmp")]
	public class WizardPage : Panel
	{
        private IContainer components;
        /// <summary>
        /// _n returns its argument unchanged, so the default is "Title", which matches the
        /// property's DefaultValue; an untouched title is therefore not serialized.
        /// </summary>
        private string m_strTitle = _n("Title");
        private string m_strSubTitle = _n("SubTitle");

        public WizardPage()
        {
            MaximumSize = new Size(690, 350);
            // This goes through base because this class's own MinimumSize setter ignores values;
            // BorderStyle on the next line works the same way.
            base.MinimumSize = new Size(690, 350);
            base.BorderStyle = BorderStyle.None;
            Margin = new Padding(0,0,0,0);      //Same as being docked.
            Padding = new Padding(12, 12, 22, 7);
            InitializeComponent();  // Always the last to be evaluated.
        }

        /// <summary>
        /// Each DefaultValue here must equal the value set in the constructor, or the designer
        /// treats the constructed value as changed and serializes it.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Padding), "0, 0, 0, 0")]
        public new Padding Margin
        {
            get { return base.Margin; }
            set { base.Margin = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Padding), "12, 12, 22, 7")]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Size), "690, 350")]
        public new Size MaximumSize
        {
            get { return base.MaximumSize; }
            set { base.MaximumSize = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Size), "690, 350")]
        public new Size MinimumSize
        {
            get { return base.MinimumSize; }
            // Assignments, including designer ones, are discarded, so the minimum stays at the 690
            // by 350 set in the constructor.
            set {  }
        }


        [DefaultValue(typeof(BorderStyle), "None")]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            // Discarded like MinimumSize, so the border stays None.
            set {  }
        }

        /// <summary>
        /// No-op string translator
        /// </summary>
        /// <param name="stringToBeTranslated"> string to be translated</param>
        /// <returns>same string</returns>

        public static string _n(string stringToBeTranslated) { return stringToBeTranslated; }


        [Category("GX_Parameters")]
        [Browsable(true)]
        [Localizable(true)]
        [Description("A single line title. Will be displayed in bold in the top panel of the BaseWizard derived parent.")]
        [DefaultValue("Title")]
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        [Category("GX_Parameters")]
        [Browsable(true)]
        [Localizable(true)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Description("The more descriptive sub-title (1 or more lines). Will be displayed underneath the title in the top panel of the BaseWizard derived parent.")]
        [DefaultValue("SubTitle")]
        public string SubTitle
        {
            get { return m_strSubTitle; }
            set { m_strSubTitle = value; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check is what keeps this
            // call from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region Panel Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WizardPage
            // 
            this.ResumeLayout(false);

        }

        #endregion 

    }
}
