/*
 * A topmost dialog that Main runs for the "resources" argument. Once the dialog is shown, its
 * timer creates a CGX_NET instance bound to the window handle, saves the current MFC parent, wraps
 * the handle in an MFC window and makes that the parent. It then sets done and calls
 * Application.Exit, which ends Application.Run in Main. The done flag stops FormClosing from
 * letting the window close before that setup runs. When the handle is destroyed the saved parent
 * is restored and the wrapper destroyed, and Dispose releases GxNet.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using ixritra.GX.DotNETCommon;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace PostInstalls
{
    [Translation("core", "Installs/PostInstalls")]
    public partial class ResourcesDlg : Form
    {
        #region VARIABLES

        /// <summary>
        /// GXnet. Null if not serialized on.
        /// </summary>  
        public CGX_NET GxNet = null;

        /// <summary>
        /// 系统管理器分配的多文档处理的MFC窗口。可能等于原HWND。
        /// </summary>
        int iMFCWnd = 0;

        /// <summary>
        /// 最后一个MFC窗口，并将是在我们的过程的最后恢复。
        /// </summary>
        int iPrevMFCParentWnd = 0;

        /// <summary>
        /// Stays false until the timer has finished setup; FormClosing reads it.
        /// </summary>
        bool done = false;
        
        #endregion // VARIABLES


        public ResourcesDlg(Language language)
        {
            InitializeComponent();
            // Controls are translated into the language Main passes in.
            TranslateControl.TranslateControls(this, language);
        }

        protected override void Dispose(bool disposing)
        {
            // GxNet is disposed and cleared inside one lock on the form, so the two steps happen
            // together.
            lock (this)
            {
                if (GxNet != null)
                    GxNet.Dispose();

                GxNet = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (GxNet != null)
            {
                // The parent is restored only if the timer created the wrapper, since iMFCWnd is
                // nonzero only after that.
                if (iMFCWnd != 0)
                {
                    // 设置返回MFC，相对于我们的窗口。
                    CGUI.SetParentWND(iPrevMFCParentWnd);

                    // 清理我们的MFC窗口
                    CSYS.Destr(new CHANDLE(iMFCWnd, false));
                }
            }

            base.OnHandleDestroyed(e);
        }

        private void ResourcesDlg_Shown(object sender, EventArgs e)
        {
            // Setup is deferred to the timer, whose 50 ms interval is set in the designer, so it
            // runs after the window is on screen and has a handle.
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                // Disabled first so the setup runs only once, even if another tick is already
                // queued.
                timer.Enabled = false;

                GxNet = new CGX_NET(
             Application.ProductName, Application.ProductVersion, 0, this.Handle.ToInt32(), 257);

                if (GxNet != null)
                {
                    // 获取原HWND，保存返回前的MFC
                    // 由所有者创建的CWnd对象。
                    iPrevMFCParentWnd = CGUI.GetParentWND();

                    // 创建MFC CWnd对象持有我们的窗口对象
                    iMFCWnd = CGUI.CreateWNDFromHWND(this.Handle.ToInt32());

                    // 设置MFC父窗口，所有对话框将得到他们的所有者窗口。
                    // 在这种情况下，我们的窗口是优于原对话框。
                    CGUI.SetParentWND(iMFCWnd);
                }

                // done must be set before Application.Exit, because Exit raises FormClosing and
                // the handler would otherwise cancel the close.
                done = true;
                Application.Exit();
            }
        }
        
         #region Translation support - _ and _n methods

        /// <summary>
        /// Marker method for translatable resources strings. 
        /// </summary>
        /// <param name="stringToBeTranslated"></param>
        /// <returns>The original string.</returns>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// Method to translate resources strings based on the specified language.
        /// </summary>
        /// <param name="stringToBeTranslated">A text string to be translated.</param>
        /// <param name="currentLanguage">The language to translate to.</param>
        /// <returns></returns>
        private static string _(string stringToBeTranslated, Language currentLanguage)
        {
            // Same mapping as PostInstalls._, except the language is passed in instead of looked
            // up.
            string translation = stringToBeTranslated;

            switch (currentLanguage)
            {
                case Language.CHINESE:
                    translation = Translate.TranslateChineseString(stringToBeTranslated);
                    break;
                case Language.RUSSIAN:
                    translation = Translate.TranslateRussianString(stringToBeTranslated);
                    break;
                case Language.PIGLATIN:
                    translation = Translate.TranslatePiglatinString(stringToBeTranslated);
                    break;
            }
            return translation;
        }

        #endregion

        private void ResourcesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close attempt, including the user's, until done is true.
            e.Cancel = !done;
        }

    }
}
