/*
 * Shows a borderless modal slideshow of the getting-started slides that the user has not yet seen,
 * filtered by language and ordered by descending importance. DisplayUnviewedSlides picks a
 * configuration from its two flags, loads the viewed identifiers, builds the slide list and, if
 * any remain, shows the dialog and then records all listed slides as viewed. Inside the dialog
 * there is one radio button per slide, and whichever button is checked is the current slide. A
 * timer advances the checked button, wrapping to the first slide. Clicking the picture navigates
 * to the current slide's URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Properties;

namespace Ixritra.GX.Startup
{
    [Translation("core", "GettingStarted")]
    public class GettingStartedDialog : TranslateForm
    {
        private IGettingStartedDialogConfiguration config;                                  // Provides information about slides, etc., to display
        private List<Slide> slides;                                                         // List of slides to display
        private List<RadioButton> radioButtons;                                             // List of radio buttons controlling the display of slides

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel whitePanel;
        private System.Windows.Forms.Panel slideButtonPanel;
        private System.Windows.Forms.PictureBox slidePictureBox;
        private System.Windows.Forms.Timer slideTimer;
        private System.Windows.Forms.Button upperRightCloseButton;

        /// <summary>
        /// Controls are created and translated before Setup runs, because Setup adds buttons to
        /// slideButtonPanel and measures whitePanel.
        /// </summary>
        private GettingStartedDialog(IGettingStartedDialogConfiguration config, List<Slide> slides)
        {
            InitializeComponent();

            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            this.config = config;

            BackColor = ColorTranslator.FromHtml("#888888");

            Setup(slides);
        }

        /// <summary>
        /// Buttons are 14 px square, 20 px apart and start at x=3. The panel is 20 px per slide and
        /// centred: with 4 slides it is 80 px wide, and in a 500 px white panel left = 210. The
        /// slide list must be non-empty or radioButtons[0] throws. The caller only constructs the
        /// dialog when Count &gt; 0. Checking the first button fires the handler, which shows the
        /// first image.
        /// </summary>
        private void Setup(List<Slide> slides)
        {
            this.slides = slides;
            radioButtons = new List<RadioButton>();
            
            foreach (int i in Enumerable.Range(0, slides.Count))
            {
                RadioButton rb = new RadioButton();
                rb.Name = string.Format(_n("slideButton{0}"), i);
                rb.Text = string.Empty;
                rb.TabIndex = i;
                rb.Location = new System.Drawing.Point(3 + 20 * i, 3);
                rb.AutoSize = false;
                rb.Size = new System.Drawing.Size(14, 14);
                // The slide index is stored as an invariant-culture string so
                // SlideIndexFromRadioButton can parse it back regardless of locale.
                rb.Tag = i.ToString(System.Globalization.CultureInfo.InvariantCulture);

                rb.UseVisualStyleBackColor = true;
                // The buttons share one container, so they are mutually exclusive. Checking one
                // unchecks the previous one, and both raise this event.
                rb.CheckedChanged += new System.EventHandler(slideRadioButton_CheckedChanged);

                slideButtonPanel.Controls.Add(rb);
                radioButtons.Add(rb);
            }

            slideButtonPanel.Width = 20 * slides.Count;
            int left = (whitePanel.Width - slideButtonPanel.Width) / 2;
            slideButtonPanel.Location = new System.Drawing.Point(left, slideButtonPanel.Top);

            radioButtons[0].Checked = true;
            radioButtons[0].Select();
        }

        private int SlideIndexFromRadioButton(RadioButton rb)
        {
            return int.Parse(rb.Tag as string);
        }

        /// <summary>
        /// The current slide is not stored separately. It is the index of the checked button, or -1
        /// when none is checked. Setting it checks a button, which drives the image change through
        /// the handler.
        /// </summary>
        private int CurrentSlide
        {
            get
            {
                foreach (int i in Enumerable.Range(0, slides.Count))
                {
                    if (radioButtons[i].Checked)
                    {
                        return i;
                    }
                }

                return -1;
            }

            set { radioButtons[value].Checked = true; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            slideTimer.Enabled = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            slideTimer.Enabled = false;
        }

        void slideRadioButton_CheckedChanged(object senderRaw, EventArgs e)
        {
            RadioButton sender = senderRaw as RadioButton;

            // The button that just became unchecked also raises this event. Returning here ensures
            // the image is set only for the newly checked one.
            if (!sender.Checked)
            {
                return;
            }

            slidePictureBox.Image = slides[SlideIndexFromRadioButton(sender)].DisplayImage;
            // Restarting the timer gives a manually chosen slide the full interval before the next
            // automatic advance.
            ResetSlideTimer();
        }

        private void ResetSlideTimer()
        {
            // Toggling Enabled off and on restarts the countdown from zero.
            slideTimer.Enabled = false;
            slideTimer.Enabled = true;
        }

        private void slidePictureBox_Click(object sender, EventArgs e)
        {
            Core.Rights.AuthenticateAndNavigate(slides[CurrentSlide].URL);
        }

        private void slideTimer_Tick(object sender, EventArgs e)
        {
            // With 3 slides on index 2, (2 + 1) % 3 = 0 wraps back to the first slide.
            CurrentSlide = (CurrentSlide + 1) % slides.Count;
        }

        #region Upper right close button
        private void upperRightCloseButton_MouseEnter(object sender, EventArgs e)
        {
            upperRightCloseButton.Image = Resources.GettingStarted_CloseHover;
        }

        private void upperRightCloseButton_MouseLeave(object sender, EventArgs e)
        {
            upperRightCloseButton.Image = Resources.GettingStarted_Close;
        }

        #endregion

        public static void DisplayUnviewedSlides(bool showForTarget, bool showForViewer, string lang)
        {
            IGettingStartedDialogConfiguration config;

            // The viewer flag takes precedence over the target flag. When neither is set, the
            // default configuration is used.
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

            List<Guid> alreadyViewedList = AlreadyViewedList.Load();

            List<Slide> slides = 
                (from s in MasterSlideDeck.GetSlidesForInstallation()
                 where !alreadyViewedList.Contains(s.Identifier) && lang == s.LanguageCode
                 orderby s.Importance descending
                 select s).ToList();

            if (slides.Count > 0)
            {
                using (GettingStartedDialog form = new GettingStartedDialog(config, slides))
                {
                    form.ShowDialog();
                }

                // Runs after the dialog closes and marks every slide in the list as viewed,
                // whether or not it was actually displayed.
                AlreadyViewedList.Append(
                    (from slide in slides
                     select slide.Identifier).ToList());
            }
        }

        public static void DisplayAllSlides(bool showForTarget, bool showForViewer, string lang)
        {
            // Emptying the history makes every slide for this language eligible, and they are all
            // recorded as viewed again afterwards.
            AlreadyViewedList.Clear();
            DisplayUnviewedSlides(showForTarget, showForViewer, lang);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer interval is 10000 ms. The close button is the CancelButton with
        /// DialogResult.Cancel, so pressing Escape or clicking it closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GettingStartedDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.whitePanel = new System.Windows.Forms.Panel();
            this.upperRightCloseButton = new System.Windows.Forms.Button();
            this.slidePictureBox = new System.Windows.Forms.PictureBox();
            this.slideButtonPanel = new System.Windows.Forms.Panel();
            this.slideTimer = new System.Windows.Forms.Timer(this.components);
            this.whitePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slidePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // whitePanel
            // 
            this.whitePanel.BackColor = System.Drawing.Color.White;
            this.whitePanel.Controls.Add(this.upperRightCloseButton);
            this.whitePanel.Controls.Add(this.slidePictureBox);
            this.whitePanel.Controls.Add(this.slideButtonPanel);
            this.whitePanel.Controls.Add(this.label1);
            resources.ApplyResources(this.whitePanel, "whitePanel");
            this.whitePanel.Name = "whitePanel";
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
            // slidePictureBox
            // 
            this.slidePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.slidePictureBox, "slidePictureBox");
            this.slidePictureBox.Name = "slidePictureBox";
            this.slidePictureBox.TabStop = false;
            this.slidePictureBox.Click += new System.EventHandler(this.slidePictureBox_Click);
            // 
            // slideButtonPanel
            // 
            resources.ApplyResources(this.slideButtonPanel, "slideButtonPanel");
            this.slideButtonPanel.Name = "slideButtonPanel";
            // 
            // slideTimer
            // 
            this.slideTimer.Interval = 10000;
            this.slideTimer.Tick += new System.EventHandler(this.slideTimer_Tick);
            // 
            // GettingStartedDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.upperRightCloseButton;
            this.Controls.Add(this.whitePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GettingStartedDialog";
            this.ShowInTaskbar = false;
            this.whitePanel.ResumeLayout(false);
            this.whitePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slidePictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
