/*
 * Base form for translated dialogs. It supplies a translation lookup keyed by the form's runtime
 * type and a one-time TranslateControls that hands the whole form to ControlLanguageUtil with
 * itself as root. StartGrowFormDuringTranslation and EndGrowFormDuringTranslation bracket that
 * translation through a SizingParentHelper. A hidden key chord toggles the translation testing
 * flags on TypeTranslationInfo and closes the form, so the change shows on the next open.
 */
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateForm : System.Windows.Forms.Form, ITranslateControlsClass
    {
        #region Constructors
        /// <summary>
        /// Uses the runtime type, so strings in a subclass are looked up under that subclass rather
        /// than under TranslateForm.
        /// </summary>
        protected string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, this.GetType());
        }
        /// <summary>
        /// Returns the text unchanged; callers pass text here when it is to be shown exactly as
        /// written.
        /// </summary>
        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
        #endregion
				
        #region Translation Interface
        /// <summary>
        /// Makes TranslateControls run once per instance; later calls do nothing.
        /// </summary>
        private bool wasTranslated = false;
        public void TranslateControls()
        {
        	if (!wasTranslated)
            {
                // Passing the form as both parent and root makes ControlLanguageUtil translate
                // tooltips and skip calling back into this method.
                Helpers.ControlLanguageUtil.TranslateControl(this, this);
            }
        	wasTranslated = true;
        }
        #endregion

        #region Grow/Resize
        private SizingParentHelper<TranslateForm> sizingHelper;

        /// <summary>
        /// If translation will cause control resizing, growid should be called
        /// before and after translation to refix size
        /// </summary>
        public void StartGrowFormDuringTranslation()
        {
            // In the designer no helper is created, so the matching End call finds sizingHelper
            // null and returns.
            if (this.DesignMode)
                return;

            sizingHelper = new SizingParentHelper<TranslateForm>(this);
            sizingHelper.StartGrowParentDuringTranslation();
        }

        /// <summary>
        /// If translation will cause control resizing, growid should be called
        /// before and after translation to refix size
        /// </summary>
        public void EndGrowFormDuringTranslation()
        {
            // End without an earlier Start, or after a Start skipped in the designer, does
            // nothing.
            if (sizingHelper == null)
                return;

            sizingHelper.EndGrowParentDuringTranslation();
        }
        #endregion
        
        #region DotNet translation testing helper
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Shift+Alt+T switches growth testing on or off; both directions also clear
            // DisableTranslation, and the form then closes with Cancel.
            if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.T))
            {
                if (!TypeTranslationInfo.TestTranslationGrowth)
                {
                    TypeTranslationInfo.DisableTranslation = false;
                    TypeTranslationInfo.TestTranslationGrowth = true;
                    MessageBox.Show(this,
                                    _n("You enabled .Net translation growth testing mode,\nrelaunch the dialog (or any other .Net forms) to\nsee all strings at twice their size.")
                                   );
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    TypeTranslationInfo.DisableTranslation = false;
                    TypeTranslationInfo.TestTranslationGrowth = false;
                    MessageBox.Show(this,
                                    _n("You disabled .Net translation growth testing mode,\nrelaunch the dialog (or any other .Net forms) to\nsee all strings at normal runtime values.")
                                   );
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                // Returning true consumes the chord, so no control or menu receives it.
                return true;
            }
            else if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.N))
            {
                // Ctrl+Shift+Alt+N switches DisableTranslation alone and leaves growth testing
                // unchanged.
                if (!TypeTranslationInfo.DisableTranslation)
                {
                    TypeTranslationInfo.DisableTranslation = true;
                    MessageBox.Show(this,
                                    _n("You disabled .Net translation entirely for testing,\nrelaunch the dialog (or any other .Net forms) to\nsee all strings as English.")
                                   );
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    TypeTranslationInfo.DisableTranslation = false;
                    MessageBox.Show(this,
                                    _n("You re-enabled .Net translation for testing,\nrelaunch the dialog (or any other .Net forms) to\nsee all strings as translated.")
                                   );
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                return true;
            }
            // Any other key combination goes to normal command-key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion DotNet translation testing helper
    }
}
