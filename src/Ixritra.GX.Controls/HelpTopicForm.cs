/*
 * Gives WinForms dialogs keyboard focus cues and Tab navigation when they are shown modeless, and
 * adds a dialog whose help button opens a help topic. The Show and ShowDialog overloads record
 * whether the form is modeless. For Show(owner) they also record the owner window. OnShown and
 * ProcessKeyPreview read the modeless flag, and Dispose reads the owner to reactivate its last
 * active popup. HelpForm parses HelpTopicID into a group and an id, and its help-button and
 * help-request handlers pass them to ShowHelp. The modeless behaviour applies only when the form
 * is opened through one of the Show overloads here, because only they set the flag.
 */
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [Translation("core", "GX/Controls")]
    public class ModelessFormWithFocusCuesAndMainWindowReactivation : Helpers.TranslateForm
    {
        /// <summary>
        /// Windows message that updates a window's UI state flags; SetShowFocusCues sends it to
        /// clear the hide-focus flag.
        /// </summary>
        const uint WM_UPDATEUISTATE = 0x0128;

        /// <summary>
        /// True after either Show overload and false after either ShowDialog overload; it gates
        /// both the focus-cue timer and the Tab interception.
        /// </summary>
        bool isModeless = false;
        /// <summary>
        /// Non-null only after Show(owner); Dispose reads it once and then clears it.
        /// </summary>
        IWin32Window modelessApplicationParentWnd = null;

        public ModelessFormWithFocusCuesAndMainWindowReactivation()
        {
        }

        Timer focusCuesTimer;
        
        protected override void Dispose(bool disposing)
        {
            // The timer exists only for modeless forms, so it may be null here; disposing it stops
            // further ticks that would send messages to this handle.
            if(focusCuesTimer != null) focusCuesTimer.Dispose();
            focusCuesTimer = null;

            base.Dispose(disposing);

            // Runs after base disposal; the owner's last active popup is looked up and activated,
            // and clearing the field afterwards keeps a second Dispose from doing it again.
            if (modelessApplicationParentWnd != null)
            {
                // Force the 3D world to become active again by force IF the modeless window is *NOT* the main window!
                IntPtr wnd = NativeMethods.GetLastActivePopup(modelessApplicationParentWnd.Handle);
                if ( wnd != IntPtr.Zero )
                    NativeMethods.SetActiveWindow(wnd);
            }
            modelessApplicationParentWnd = null;
        }

        static void SetShowFocusCues(IntPtr hwnd)
        {
            // Sent synchronously with a wParam built from the clear action and the hide-focus flag
            // and an lParam of zero, so focus rectangles are drawn.
            NativeMethods.SendMessage(hwnd,
                WM_UPDATEUISTATE,
                NativeMethods.MakeParam(NativeMethods.UIS_CLEAR, NativeMethods.UISF_HIDEFOCUS),
                0);
        }
        #region Focus Cues

        /// <summary>
        /// Hides Form.Show(owner) rather than overriding it, so a call made through a Form or
        /// Control reference reaches the base method and leaves the modeless flag and owner unset.
        /// </summary>
        public void Show(IWin32Window owner)
        {
            this.isModeless = true;
            this.modelessApplicationParentWnd = owner;
            base.Show(owner);
        }

        /// <summary>
        /// Owner is cleared here, so Dispose will not reactivate any window for forms opened this
        /// way.
        /// </summary>
        public void Show()
        {
            this.isModeless = true;
            this.modelessApplicationParentWnd = null;
            base.Show();
        }

        /// <summary>
        /// Modal display clears both the flag and the owner, so the focus-cue timer, Tab
        /// interception and owner reactivation are all skipped.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            this.isModeless = false;
            this.modelessApplicationParentWnd = null;
            return base.ShowDialog(owner);
        }

        public new DialogResult ShowDialog()
        {
            this.isModeless = false;
            this.modelessApplicationParentWnd = null;
            return base.ShowDialog();
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            #region Focus Cues - Needed to handle the tab key to toggle focus across controls when focus cues are off
            // Only a Tab key-down in modeless mode is taken over, including Shift+Tab, whose
            // direction ProcessTabKey reads separately; returning true marks the message handled
            // so the base preview never sees it.
            if (this.isModeless && IsMsgTabKeyDown(ref m))
            {
                this.ProcessTabKey();
                return true;
            }
            #endregion

            return base.ProcessKeyPreview(ref m);
        }


        void ProcessTabKey()
        {
            // Shift held moves focus backwards through Form.ProcessTabKey(false); otherwise focus
            // moves forwards.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                this.ProcessTabKey(false);
            }
            else
            {
                this.ProcessTabKey(true);
            }
        }

        private static bool IsMsgTabKeyDown(ref Message m)
        {
            // WParam holds the virtual key code; masking with Keys.KeyCode drops modifier bits, so
            // a Tab key-down yields true while a key-up or character message for Tab yields false.
            Keys keyData = ((Keys)((int)(long)m.WParam)) & Keys.KeyCode;
            return ((m.Msg == NativeMethods.WM_KEYDOWN) && (keyData == Keys.Tab));
        }

        protected override void OnShown(EventArgs e)
        {
            if (this.isModeless)
            {
                #region Focus Cues - We really badly need them all the time since the 3D map doesn't get focus and can't show them..
                SetShowFocusCues(this.Handle);
                
                // ... Actually because there's a toplevel owner in some situations all the time.. so make sure that they don't disappear after a small timeout
                // Need a timer, because we don't want to trap the WM_UpdateUIState Windows message... :-(
                this.focusCuesTimer = new Timer();
                // Interval in milliseconds; each tick re-sends the clear message for as long as
                // the form lives. WinForms timers tick on the UI thread, so reading Handle in the
                // handler stays on the owning thread.
                this.focusCuesTimer.Interval = 500;
                this.focusCuesTimer.Tick += new EventHandler(focusCuesTimer_Tick);
                this.focusCuesTimer.Start();
                #endregion
            }
            // Shown handlers run after the cue setup, so they already see focus cues turned on.
            base.OnShown(e);
        }

        void focusCuesTimer_Tick(object sender, EventArgs e)
        {
            SetShowFocusCues(this.Handle);
        }
        #endregion

        #region Windows Form Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelessFormWithFocusCuesAndMainWindowReactivation));
            this.SuspendLayout();
            // 
            // ModelessFormWithFocusCuesAndMainWindowReactivation
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ModelessFormWithFocusCuesAndMainWindowReactivation";
            this.ResumeLayout(false);
        }
        #endregion
    }
    
    [Translation("core", "GX/Controls")]
    public class HelpForm : ModelessFormWithFocusCuesAndMainWindowReactivation
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its own InitializeComponent sets fixed dialog chrome, turns on the title-bar help button
        /// and hooks both help events.
        /// </summary>
        public HelpForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; base disposal then drops the
            // focus-cue timer and handles owner reactivation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        

        [Browsable(true)]
		[Description("Help topic ID, set this to display the topic when the " +
            "help button in the titlebar is clicked")]
        [Category("GX_Parameters")]
        public string HelpTopicID
        {
            get
            {
                // Both parts must be non-empty; for example, group Core and id Intro give
                // "Core.Intro", while a missing part gives "".
                if (!String.IsNullOrEmpty(this.m_strHelpGroup) && !String.IsNullOrEmpty(this.m_strHelpID))
                    return String.Format("{0}.{1}", this.m_strHelpGroup, this.m_strHelpID);
                else
                    return "";
            }
            set
            {
                // A match needs at least one dot; the greedy group takes everything before the
                // last dot, so "A.B.C" gives group "A.B" and topic "C", and "." gives two empty
                // parts that the getter reports as "".
                Regex re = new Regex(@"\s*(?<group>.*)\s*\.\s*(?<topic>.*)\s*");
                if (re.IsMatch(value))
                {
                    Match match = re.Match(value);
                    this.m_strHelpGroup = match.Groups["group"].Value.ToString();
                    this.m_strHelpID = match.Groups["topic"].Value.ToString();
                }
                else
                {
                    // Outside the designer, a value without a dot throws and keeps the previous
                    // group and id; in the designer it is ignored.
                    if(!this.DesignMode)
                        throw new ApplicationException(_n("Invalid help topic. Must be of form \"GXHelpGroup.GXHelpID\"."));
                }
            }
        }

        private string m_strHelpGroup = String.Empty;
        private string m_strHelpID = String.Empty;

        protected virtual void ShowHelp()
        {
            // Non-null only when this call had to start GX itself; the finally block disposes it.
            CGX_NET geogx = null;
            try
            {
                // GX needs to be running but you don't need to declare a scope
                if (CGXNETCore.GetGeoGXHandle() == IntPtr.Zero)
                {
                    // Created only when GetGeoGXHandle reports no running instance; otherwise the
                    // existing one is used.
                    geogx = new CGX_NET(_n("IxritraHelp"), "V1", 2047, null, 0);
                }

                // Either part missing raises an exception, which the catch below turns into a
                // message box.
                if ((String.IsNullOrEmpty(m_strHelpID)) ||
                    (String.IsNullOrEmpty(m_strHelpGroup)))
                {
                    throw new ApplicationException(_("no help topic set for dialog"));
                }

                GeoEngine.Core.GXNet.CSYS.DisplayHelp(m_strHelpGroup, m_strHelpID);
            }
            catch (Exception exception)
            {
                // Every failure, including the missing topic, is shown with the form's Name and
                // the exception text, so ShowHelp reports errors instead of rethrowing them.
                MessageBox.Show(String.Format(_("Error launching help topic for form {0} ({1})"),
                    this.Name, exception.Message));
            }
            finally
            {
                if (geogx != null)
                    geogx.Dispose();
            }
        }

        private void HelpForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            this.ShowHelp();
            // Cancelling keeps the form from entering its default pointer-based context-help mode
            // once the topic has been opened.
            e.Cancel = true;
        }

        private void HelpForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Raised for F1 as well, so the key and the title-bar button open the same topic.
            this.ShowHelp();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.SuspendLayout();
            // 
            // HelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.HelpForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpForm_HelpRequested);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
