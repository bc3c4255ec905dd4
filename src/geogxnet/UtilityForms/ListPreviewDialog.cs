/*
 * Shows a modal single-pick list with a description panel, plus a preview pane drawn by
 * caller-supplied callbacks and up to two optional action buttons. The static PickFromList stores
 * the button callbacks, texts and OK/Cancel flags on a new dialog. It then calls the private
 * overload, which checks the help string and the required callbacks, binds ListItems to the list
 * box and fetches a preview object for the starting item. Each later selection change releases the
 * current preview object, gets one for the new item, repaints the pane and re-evaluates the action
 * buttons. The last preview object is released after the dialog closes, and the chosen ListItem is
 * returned only when the dialog ends with OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.UtilityForms
{
    /// <summary>
    /// Creates a list dialog to select one item with a graphics preview
    /// </summary>
    /// <remarks>
    /// Your help topic must be in the form "GeoHelpID=GXHelpGroup.GXHelpID"
    /// </remarks>
    [Translation ("core", "GX/Controls")]
    public class ListPreviewDialog : BaseForm 
    {

        /// <summary>
        /// Preview callbacks, stored only after the list box is bound; selection events raised
        /// during binding therefore leave the preview empty and update just the labels.
        /// </summary>
        private GetItemObject m_GetItemObject;
        private ReleaseItemObject m_ReleaseItemObject;
        private RenderItemObject m_RenderItemObject;

        /// <summary>
        /// Option button 1's action and its enable test; an action result of true closes the dialog
        /// with OK.
        /// </summary>
        private GeneralOperationItemObject m_OptButton1Op;
        private AllowGeneralOperationItemObject m_AllowButton1Op;

        private GeneralOperationItemObject m_OptButton2Op;
        private AllowGeneralOperationItemObject m_AllowButton2Op;

        /// <summary>
        /// Preview object for the selected item, owned by this dialog: each non-null value is
        /// passed to m_ReleaseItemObject before being replaced, and once more after the dialog
        /// closes. Null means no preview, and the pane then draws a fallback text.
        /// </summary>
        private object m_oCurObj;

        private System.Windows.Forms.ListBox	m_listBox;
        private Ixritra.GX.Controls.ButtonControl	m_butCancel;
        private Ixritra.GX.Controls.ButtonControl	m_butOK;
        private System.Collections.ArrayList m_List = new ArrayList();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_lblDescriptionTitle;
        private System.Windows.Forms.Label m_lblDescriptionText;
        private System.Windows.Forms.Label	m_lblTop;
        private Ixritra.GX.Controls.ButtonControl m_butOpt1;
        private Ixritra.GX.Controls.ButtonControl m_butOpt2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox m_picturePreview;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read by the Load handler to hide Cancel or OK and shift the other buttons; the static
        /// PickFromList sets both before the form is shown.
        /// </summary>
        private bool m_bCanCancel = true;
        private bool m_bHaveOK = true;

        /// <summary>
        /// Protected so callers go through the static PickFromList, which fills in the callbacks
        /// and flags before the form is shown.
        /// </summary>
        protected ListPreviewDialog()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
     
        /// <summary>
        /// Control translation and the base initialisation run between the StartGrow and EndGrow
        /// calls; keep that pairing around both.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListPreviewDialog));
            this.m_listBox = new System.Windows.Forms.ListBox();
            this.m_butCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblTop = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lblDescriptionText = new System.Windows.Forms.Label();
            this.m_lblDescriptionTitle = new System.Windows.Forms.Label();
            this.m_butOpt1 = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOpt2 = new Ixritra.GX.Controls.ButtonControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.m_picturePreview = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listBox
            // 
            resources.ApplyResources(this.m_listBox, "m_listBox");
            this.m_listBox.Name = "m_listBox";
            this.m_listBox.SelectedValueChanged += new System.EventHandler(this.m_listBox_SelectedValueChanged);
            this.m_listBox.DoubleClick += new System.EventHandler(this.m_listBox_DoubleClick);
            // 
            // m_butCancel
            // 
            resources.ApplyResources(this.m_butCancel, "m_butCancel");
            this.m_butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCancel.BuddyControl = null;
            this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_butCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.Name = "m_butCancel";
            this.m_butCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.UseVisualStyleBackColor = true;
            // 
            // m_butOK
            // 
            resources.ApplyResources(this.m_butOK, "m_butOK");
            this.m_butOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOK.BuddyControl = null;
            this.m_butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_butOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.Name = "m_butOK";
            this.m_butOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.UseVisualStyleBackColor = true;
            // 
            // m_lblTop
            // 
            resources.ApplyResources(this.m_lblTop, "m_lblTop");
            this.m_lblTop.Name = "m_lblTop";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lblDescriptionText);
            this.groupBox1.Controls.Add(this.m_lblDescriptionTitle);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_lblDescriptionText
            // 
            resources.ApplyResources(this.m_lblDescriptionText, "m_lblDescriptionText");
            this.m_lblDescriptionText.Name = "m_lblDescriptionText";
            // 
            // m_lblDescriptionTitle
            // 
            resources.ApplyResources(this.m_lblDescriptionTitle, "m_lblDescriptionTitle");
            this.m_lblDescriptionTitle.Name = "m_lblDescriptionTitle";
            // 
            // m_butOpt1
            // 
            resources.ApplyResources(this.m_butOpt1, "m_butOpt1");
            this.m_butOpt1.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOpt1.BuddyControl = null;
            this.m_butOpt1.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOpt1.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOpt1.Name = "m_butOpt1";
            this.m_butOpt1.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOpt1.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOpt1.UseVisualStyleBackColor = true;
            this.m_butOpt1.Click += new System.EventHandler(this.m_butOpt1_Click);
            // 
            // m_butOpt2
            // 
            resources.ApplyResources(this.m_butOpt2, "m_butOpt2");
            this.m_butOpt2.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOpt2.BuddyControl = null;
            this.m_butOpt2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOpt2.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOpt2.Name = "m_butOpt2";
            this.m_butOpt2.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOpt2.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOpt2.UseVisualStyleBackColor = true;
            this.m_butOpt2.Click += new System.EventHandler(this.m_butOpt2_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.m_listBox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_picturePreview);
            // 
            // m_picturePreview
            // 
            resources.ApplyResources(this.m_picturePreview, "m_picturePreview");
            this.m_picturePreview.Name = "m_picturePreview";
            this.m_picturePreview.TabStop = false;
            this.m_picturePreview.SizeChanged += new System.EventHandler(this.m_picturePreview_SizeChanged);
            this.m_picturePreview.Paint += new System.Windows.Forms.PaintEventHandler(this.m_picturePreview_Paint);
            // 
            // ListPreviewDialog
            // 
            this.AcceptButton = this.m_butOK;
            this.CancelButton = this.m_butCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_butOpt2);
            this.Controls.Add(this.m_butOpt1);
            this.Controls.Add(this.m_lblTop);
            this.Controls.Add(this.m_butCancel);
            this.Controls.Add(this.m_butOK);
            this.Name = "ListPreviewDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.ListPreviewDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picturePreview)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Display a list box with a title, top string, a list of 
        /// strings to pick from with associated values and a help topic
        /// </summary>
        /// <param name="strTitle">Title of the dialog</param>
        /// <param name="strTopString">String displayed before the items</param>
        /// <param name="arrListStrings">Array of display strings</param>
        /// <param name="arrDescriptionStrings">Array of longer descriptions for each item</param>
        /// <param name="arrListValues">Array of values associated with each display string</param>
        /// <param name="oGetItemObject">Delegate to get an object of type for rendering in the preview</param>
        /// <param name="oReleaseItemObject">Delegate to Release the object amde in "oGetItemObject</param>
        /// <param name="oRenderItemObject">Delegate to Render in the preview</param>
        /// <param name="OptButton1Op">Delegate to execute if Button 1 is called</param>
        /// <param name="strOp1ButText">Button Text to use for Optn Button 1</param>
        /// <param name="AllowButton1Op">Delegate that accepts the current object to determine if Option Button 1 should be enabled or not</param>
        /// <param name="OptButton2Op">Delegate to execute if Button 2 is called</param>
        /// <param name="strOp2ButText">Button Text to use for Optn Button 2</param>
        /// <param name="AllowButton2Op">Delegate that accepts the current object to determine if Option Button 2 should be enabled or not</param>
        /// <param name="strHelpOptions">Help link String.  Must be formed in the following manner:
        /// GeoHelpID=GXHelpGroup.GXHelpID</param>
        /// <returns></returns>
        public static ListItem PickFromList(string strTitle, string strTopString,
            string[] arrListStrings, string[] arrDescriptionStrings, Array arrListValues, 
            GetItemObject oGetItemObject, ReleaseItemObject oReleaseItemObject, RenderItemObject oRenderItemObject, 
            GeneralOperationItemObject OptButton1Op, string strOp1ButText, AllowGeneralOperationItemObject AllowButton1Op, 
            GeneralOperationItemObject OptButton2Op, string strOp2ButText, AllowGeneralOperationItemObject AllowButton2Op,
            bool bHaveOK, bool bCanCancel, string strHelpOptions)
        {
            // Locals handed by ref to the private overload, which fills in the starting item and
            // the result; only the result is passed on to the caller.
            ListItem oCurItem = null;
            ListItem oReturn = null;

            // A fresh dialog per call, so m_List and m_oCurObj start empty.
            ListPreviewDialog oDialog = new ListPreviewDialog();

            oDialog.Text = strTitle;
            oDialog.m_lblTop.Text = strTopString;
            // These must be set before the private PickFromList runs, because it calls the allow
            // delegates for the first item and the Load handler reads the flags when the form
            // appears.
            oDialog.m_bCanCancel = bCanCancel;
            oDialog.m_bHaveOK = bHaveOK;
            oDialog.m_OptButton1Op = OptButton1Op;
            oDialog.m_butOpt1.Text = strOp1ButText;
            oDialog.m_AllowButton1Op = AllowButton1Op;
            oDialog.m_OptButton2Op = OptButton2Op;
            oDialog.m_butOpt2.Text = strOp2ButText;
            oDialog.m_AllowButton2Op = AllowButton2Op;

            return oDialog.PickFromList(arrListStrings, arrDescriptionStrings, arrListValues,
                oGetItemObject, oReleaseItemObject, oRenderItemObject, 
                strHelpOptions, ref oCurItem, ref oReturn);
        }

        /// <summary>
        /// Callback to populate the dialog with a graphic graphic preview
        /// </summary>
        /// <param name="oGetItemObject">Delegate to get an object of the type ot use for previewing</param>
        /// <param name="oReleaseItemObject">Delegate to release the object</param>
        /// <param name="oRenderItemObject">Delegate to render the object</param>
        /// <param name="strHelpOptions">Help options for the dialog</param>
        /// <param name="oActiveItem">The initially active ListItem</param>
        /// <param name="oReturn">Returned selected item</param>
        /// <returns></returns>
        private ListItem PickFromList(string[] arrListStrings, string[] arrDescriptionStrings, Array arrListValues,
            GetItemObject oGetItemObject, ReleaseItemObject oReleaseItemObject, RenderItemObject oRenderItemObject,
            string strHelpOptions, ref ListItem oActiveItem, ref ListItem oReturn)
        {
            // Parse hyper link string
            System.Text.RegularExpressions.Regex helpTopicRegEx = 
                new System.Text.RegularExpressions.Regex(@"GeoHelpID\s*=\s*(?<group>.*)\s*\.\s*(?<topic>.*)\s*");
        
            // Same pattern as ListDialog: the greedy group capture takes text up to the last dot,
            // so "GeoHelpID=GXHelpGroup.GXHelpID" becomes HelpTopicID "GXHelpGroup.GXHelpID"; a
            // non-matching string throws before any callback is used.
            if (helpTopicRegEx.IsMatch(strHelpOptions))
            {
                System.Text.RegularExpressions.Match tokens = helpTopicRegEx.Match(strHelpOptions);
                HelpTopicID = String.Format("{0}.{1}", 
                    tokens.Groups["group"].Value.ToString(),
                    tokens.Groups["topic"].Value.ToString());
            }
            else
                throw new ApplicationException(_("Invalid help topic passed to ListPreviewDialog.PickFromList\r\nMust be of form \"GeoHelpID=GXHelpGroup.GXHelpID\"."));

            // The three preview callbacks are required, while the option-button delegates may be
            // null; the Load handler only makes a button visible when its action is set.
            if (arrListStrings == null)
                throw new ArgumentNullException(TranslateForm._n("arrListStrings"), _("Need at least some display strings to use this class"));

            if (oGetItemObject == null)
                throw new ArgumentNullException(TranslateForm._n("oGetItemObject"), _("Need to define oGetItemObject callback for this method"));

            if (oReleaseItemObject == null)
                throw new ArgumentNullException(TranslateForm._n("oReleaseItemObject"), _("Need to define oReleaseItemObject callback for this method"));

            if (oRenderItemObject == null)
                throw new ArgumentNullException(TranslateForm._n("oRenderItemObject"), _("Need to define oRenderItemObject callback for this method"));


            // A non-null description or value array must have at least as many entries as
            // arrListStrings, or the indexing throws.
            for (int i = 0; i < arrListStrings.Length; i++)
            {
                ListItem newItem;
        
                if ((arrDescriptionStrings != null) && (arrListValues != null))
                    newItem = new ListItem(arrListStrings[i], arrDescriptionStrings[i], arrListValues.GetValue(i));
                else if (arrDescriptionStrings != null)
                    newItem = new ListItem(arrListStrings[i], arrDescriptionStrings[i], null);
                else if (arrListValues != null)
                    newItem = new ListItem(arrListStrings[i], "", arrListValues.GetValue(i));
                else
                    newItem = new ListItem(arrListStrings[i], "", null);

                m_List.Add(newItem);
            }

            m_listBox.DataSource = m_List;
            m_listBox.DisplayMember = TranslateForm._n("DisplayName");
            m_listBox.ValueMember = TranslateForm._n("Item");


            // Default selection
            m_GetItemObject = oGetItemObject;
            m_ReleaseItemObject = oReleaseItemObject;
            m_RenderItemObject = oRenderItemObject;

            m_listBox.SelectedItem = 0;
            // Because ValueMember is "Item", SelectedValue is the ListItem itself; it is the
            // starting item reported back through oActiveItem.
            oActiveItem = (ListItem)m_listBox.SelectedValue;

            // The first preview is fetched here directly, since any selection event during binding
            // ran before the callbacks were stored. These allow checks can only disable a button,
            // leaving the enabled state otherwise as it was.
            m_oCurObj = oGetItemObject(oActiveItem);
            if ((m_AllowButton1Op != null) && (!m_AllowButton1Op(m_oCurObj, m_butOpt1.Text)))
                m_butOpt1.Enabled = false;

            if ((m_AllowButton2Op != null) && (!m_AllowButton2Op(m_oCurObj, m_butOpt2.Text)))
                m_butOpt2.Enabled = false;

            // OK comes from the OK button, Enter, a double click, or an option action that
            // returned true.
            if (ShowModalDialog() == DialogResult.OK)
            {
                if (m_listBox.SelectedIndex != -1)
                    oReturn = (ListItem)m_listBox.SelectedValue;
            }

            // Releases the last preview object whether the user confirmed, cancelled or finished
            // through an option button.
            if (m_oCurObj != null)
                m_ReleaseItemObject(m_oCurObj);

            // Stays null on cancel or when nothing is selected.
            return oReturn;

        }

        private void m_listBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The old preview is released before a new one is fetched, so at most one preview
            // object is held at a time. The field is nulled at once, so if m_GetItemObject fails,
            // Paint and the final release never see the already released object.
            if (m_listBox.SelectedIndex != -1)
            {
                if (m_oCurObj != null)
                    m_ReleaseItemObject(m_oCurObj);
                m_oCurObj = null;

                ListItem newItem = (ListItem)m_listBox.SelectedValue;

                m_lblDescriptionTitle.Text = newItem.DisplayName;
                m_lblDescriptionText.Text = newItem.Description;

                // Null only while PickFromList is still binding the list, when just the labels
                // change.
                if (m_GetItemObject != null)
                {
                    // Set the wait cursor
                    Cursor oldCursor = this.Cursor;
                    // Shows a wait cursor while the caller's callback builds the preview, which
                    // may take a while.
                    this.Cursor = Cursors.WaitCursor;

                    m_oCurObj = m_GetItemObject(newItem);

                    this.Cursor = oldCursor;

                    // Redraw the update
                    m_picturePreview.Invalidate();

                    // Make sure button 1 and button 2 are ok
                    if ((m_AllowButton1Op != null) && (!m_AllowButton1Op(m_oCurObj, m_butOpt1.Text)))
                        m_butOpt1.Enabled = false;
                    else
                        m_butOpt1.Enabled = true;

                    // Unlike the first-item check, this both disables and re-enables, so a button
                    // turned off for one item comes back for the next item that allows it; a null
                    // allow delegate always means enabled.
                    if ((m_AllowButton2Op != null) && (!m_AllowButton2Op(m_oCurObj, m_butOpt2.Text)))
                        m_butOpt2.Enabled = false;
                    else
                        m_butOpt2.Enabled = true;
                }
            }
        }

        private void m_listBox_DoubleClick(object sender, System.EventArgs e)
        {
            // Ends the modal loop with OK, so PickFromList returns the double-clicked item as if
            // OK had been pressed.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_picturePreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Drawing is left to the caller's callback, given the pane's client rectangle; without
            // a preview object a fallback text is drawn instead.
            if (m_oCurObj != null)
                m_RenderItemObject(m_oCurObj, g, m_picturePreview.ClientRectangle);
            else
                g.DrawString(_("No Preview Available"), Font, Brushes.Black, m_picturePreview.ClientRectangle);

            // Width and height are reduced by one because DrawRectangle covers one pixel more than
            // its size: on a 200 by 100 pane the border runs from x 0 to 199 and y 0 to 99,
            // staying inside the pane.
            g.DrawRectangle(Pens.Black, m_picturePreview.ClientRectangle.Left, m_picturePreview.ClientRectangle.Top, 
                (m_picturePreview.ClientRectangle.Width - 1), (m_picturePreview.ClientRectangle.Height - 1));
        }

        private void m_picturePreview_SizeChanged(object sender, System.EventArgs e)
        {
            // Repaints the whole pane on resize so the render callback draws again at the new
            // client size.
            m_picturePreview.Invalidate();
        }

        private void m_butOpt1_Click(object sender, System.EventArgs e)
        {
            // The allow test is repeated at click time with the current preview object and the
            // button text, the same arguments used to set Enabled.
            if ((m_AllowButton1Op == null) || 
                ((m_AllowButton1Op != null) && (m_AllowButton1Op(m_oCurObj, m_butOpt1.Text) == true)))
            {
                // The action decides whether the dialog ends: true closes it with OK and returns
                // the selected item, while false leaves it open.
                if (m_OptButton1Op(m_oCurObj) == true)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void m_butOpt2_Click(object sender, System.EventArgs e)
        {
            if ((m_AllowButton2Op == null) || 
                ((m_AllowButton2Op != null) && (m_AllowButton2Op(m_oCurObj, m_butOpt2.Text) == true)))
            {
                // Same rule as option 1: only a true result from the action closes the dialog with
                // OK.
                if (m_OptButton2Op(m_oCurObj) == true)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs when the form is first shown, after PickFromList has set the flags and callbacks.
        /// Buttons shift one slot toward Cancel's spot. With no Cancel, OK takes Cancel's spot,
        /// option 1 takes OK's and option 2 takes option 1's. If OK is also hidden, option 1 moves
        /// again into Cancel's original spot and option 2 into OK's original spot.
        /// </summary>
        private void ListPreviewDialog_Load(object sender, System.EventArgs e)
        {
            // Hide the cance button if needed
            if (!m_bCanCancel)
            {
                m_butCancel.Visible = false;

                // Resize other controls to fit
                m_butOpt2.Location = m_butOpt1.Location;
                m_butOpt1.Location = m_butOK.Location;
                m_butOK.Location = m_butCancel.Location;
            }

            if (!m_bHaveOK)
            {
                m_butOK.Visible = false;

                // Resize other controls to fit

                m_butOpt2.Location = m_butOpt1.Location;
                m_butOpt1.Location = m_butOK.Location;
            }

            // Option buttons are made visible only when their action is set; if option 1 has none,
            // option 2 takes option 1's current spot.
            if (m_OptButton2Op != null)
                m_butOpt2.Visible = true;

            if (m_OptButton1Op != null)
                m_butOpt1.Visible = true;
            else
                m_butOpt2.Location = m_butOpt1.Location;

        }
    }
}
