/*
 * Shows a dialog for choosing a set of assay channels and a logarithm type, then writes a new
 * channel holding the log of each chosen channel. Run sets up the form from saved settings and
 * shows it when the session is interactive; otherwise it refreshes the controls from the INI
 * group. On OK, Run calls Execute. Execute gathers the database's ASSAY channels, hands them to
 * CHCHANLST.GX through shared settings, and reads the user's pick back. It then builds one
 * expression, applies it to every selected line, loads the new channels and saves both combo
 * choices for the next InitializeForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Geochemistry
{
    /// <summary>
    /// View/Process/Log transform channels.
    /// </summary>
    [Translation("geochemistry", "GX/LogTransformAssayChannels")]
    public class LogTransformAssayChannels : Ixritra.GX.Controls.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Its index picks the DATA value sent to CHCHANLST: 0 sends ASSAY, 1 sends DISPLAYED_ASSAY
        /// and 2 sends LIST.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl channelsBox;
        private Ixritra.GX.Controls.LabelControl channelsLabel;
        /// <summary>
        /// Tied to the group LOG_TRANSFORM_ASSAY_CHANNELS. Run calls its RefreshControls when the
        /// session is not interactive, and the OK handler uses it to write the current control
        /// values to disk.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// Index 0 gives suffix _Log and function log; index 1 gives suffix _Log10 and function
        /// log10.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl logBox;
        private Ixritra.GX.Controls.LabelControl logLabel;

        /// <summary>
        /// Default constructor.
        /// </summary>

        public LogTransformAssayChannels()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pGeo">Native dialog pointer passed on to the base form.</param>
        public LogTransformAssayChannels(IntPtr pGeo) : base(pGeo)

        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// The items must be added before SelectedIndex is set from the stored settings. The setup
		/// runs between StartGrowFormDuringTranslation and EndGrowFormDuringTranslation.
		/// </summary>
		protected override void InitializeForm()
		{
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            channelsBox.AddItem(_("All ASSAY channels"));
            channelsBox.AddItem(_("Displayed ASSAY channels"));
            channelsBox.AddItem(_("Select ASSAY channels from list"));

            logBox.AddItem(_("Natural Log"));
            logBox.AddItem(_("Log Base10"));

            // A stored value is used only if it exists and falls in 0 to 2. For example, a stored
            // 5 falls back to 0, the "All ASSAY channels" item.
            int stack = 0;
            if (1 == GeoEngine.Core.GXNet.CSYS.iExistInt("LOG_TRANSFORM_ASSAY_CHANNELS", "CHANNEL_SELECTION"))
            {
                int value = GeoEngine.Core.GXNet.CSYS.iGetInt("LOG_TRANSFORM_ASSAY_CHANNELS", "CHANNEL_SELECTION");
                if (value == 0 || value == 1 || value == 2)
                    stack = value;
            }
            channelsBox.SelectedIndex = stack;

            // The same check applies to the log type, but only 0 or 1 is accepted.
            int log = 0;
            if (1 == GeoEngine.Core.GXNet.CSYS.iExistInt("LOG_TRANSFORM_ASSAY_CHANNELS", "LOG_SELECTION"))
            {
                int value = GeoEngine.Core.GXNet.CSYS.iGetInt("LOG_TRANSFORM_ASSAY_CHANNELS", "LOG_SELECTION");
                if (value == 0 || value == 1)
                    log = value;
            }

            logBox.SelectedIndex = log;

            EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Adds no checks of its own, so it returns false only when the base validation fails.
		/// </summary>
		public override bool bValidateDialog (ref string strINIError, bool bUseErrorProvider)
		{
			bool bRetVal = true;

			// perform general validation
			if (!base.bValidateDialog (ref strINIError, bUseErrorProvider))
				bRetVal = false;

			return bRetVal;
		}			

		[GeoEngine.Core.GXNet.CGXAttribute ("")]
		public void Run()
		{
			DialogResult result = DialogResult.OK;
			// Run the dialog
			try
			{

				InitializeForm();

				// When not interactive, no dialog is shown and result stays OK, so Execute runs
				// with the values refreshed from the INI group.
				if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
				{
					result = ShowDialog();
				}
				else
				{
					ini.RefreshControls();
				}
			}
            catch (ApplicationException x)
            {
                // If the message is empty, it has been handled in a GX.  
                if (x.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(x.Message);
                }
                else
                {
                    // An ApplicationException with an empty message is treated as a cancel, so
                    // Execute is skipped.
                    result = DialogResult.Cancel;
                }
            }
			catch (Exception x)
			{
				GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(x.Message));
			}

			// Process the OK
			if (result == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception x )
				{
                    // An exception with an empty message is dropped without an abort.
                    if (x.Message.Length > 0)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(x.Message);
                    }
				}
			}
		}

        void Execute()
        {
            Ixritra.Desktop.GXNet.CEDB cedb = null;
            GeoEngine.Core.GXNet.CDB cDb = null;
            GeoEngine.Core.GXNet.CLST cLst = null;
            Ixritra.Desktop.GXNet.CEXP cExp = null;

            try
            {
                cedb = Ixritra.Desktop.GXNet.CEDB.Current();
                cDb = cedb.Lock();

                cLst = GeoEngine.Core.GXNet.CLST.Create(128);
                cDb.ClassChanLST(cLst, TranslateForm._n("ASSAY"));

                string suffix = logBox.SelectedIndex == 0 ? TranslateForm._n("_Log") : TranslateForm._n("_Log10");
                int size = cLst.iSize();
                // Walks backwards so that DelItem(i) cannot shift items not yet visited. With Cu,
                // Cu_Log and Au and the natural log chosen, only Cu_Log is removed. Cu_Log10 would
                // stay, because it does not end with "_Log".
                for (int i = size - 1; i >= 0; i--)
                {
                    string channel = string.Empty;
                    cLst.GtItem(0, i, ref channel);
                    if (channel.EndsWith(suffix))
                    {
                        cLst.DelItem(i);
                    }
                }

                // Create a CSV string of the channels that may be chosen
                string listOfOmmitedChannels = string.Empty;
                // The remaining names become the ALLOWED list, so channels that already carry this
                // suffix cannot be picked.
                cLst.IConvertToCSVString(ref listOfOmmitedChannels);

                string strAssayChannels = TranslateForm._n("ASSAY");
                if (1 == channelsBox.SelectedIndex)
                    strAssayChannels = TranslateForm._n("DISPLAYED_ASSAY");
                else if (2 == channelsBox.SelectedIndex)
                    strAssayChannels = TranslateForm._n("LIST");
                // The database is released while CHCHANLST.GX runs, and locked again before the
                // new channels are created.
                cedb.UnLock();

                // DATA, GX and ALLOWED in group CHCHANLST are the inputs to CHCHANLST.GX; CHANNELS
                // is read back as its result.
                GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("CHCHANLST"), TranslateForm._n("DATA"), strAssayChannels);
                GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("CHCHANLST"), TranslateForm._n("GX"), "LOG_TRANSFORM_ASSAY_CHANNELS");
                GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("CHCHANLST"), TranslateForm._n("ALLOWED"), listOfOmmitedChannels);

                // Run CHCHANLST
                if (GeoEngine.Core.GXNet.CSYS.iRunGX(this, TranslateForm._n("CHCHANLST.GX")) != 0)
                {
                    // A nonzero return from CHCHANLST.GX cancels the whole process.
                    GeoEngine.Core.GXNet.CSYS.Cancel();
                }
                string userSelectedChannels = string.Empty;
                GeoEngine.Core.GXNet.CSYS.GtString(TranslateForm._n("CHCHANLST"), TranslateForm._n("CHANNELS"), ref userSelectedChannels);
                // Select the channels from CHCHANLST
                cLst.SelectCSVStringItems(userSelectedChannels, cLst);
                // The size is read again after the user's selection is applied to cLst, and this
                // count drives both loops below.
                size = cLst.iSize();


                if (size == 0)
                {
                    // Stops here when the user's selection leaves no channels to process.
                    GeoEngine.Core.GXNet.CSYS.Abort(_("No assay channels no process"));
                }

                GeoEngine.Core.GXNet.CSYS.Progress(1);
                GeoEngine.Core.GXNet.CSYS.ProgName(_("Applying log transform to channels"), 1);
                
                cDb = cedb.Lock();
                
                // Calculate the Log for selected channels
                string statement = string.Empty;
                for (int i = 0; i < size; i++)
                {
                    string channel = string.Empty;
                    cLst.GtItem(0, i, ref channel);

                    string nameWithSuffix = string.Format (TranslateForm._n("{0}{1}"), channel, suffix);
                    // The output channel is created before the expression refers to it.
                    cDb.CreateSymb (nameWithSuffix, 2, 0, 5);

                    string stringOperation = string.Format(TranslateForm._n("{0}{1} = {2}({3})"), channel, suffix, 
                        logBox.SelectedIndex == 0 ?  TranslateForm._n("log") : TranslateForm._n("log10"), 
                        channel);
                    // Joins every assignment into one statement. With Cu and Au and the natural
                    // log, it becomes "Cu_Log = log(Cu);Au_Log = log(Au);".
                    statement = string.Format(TranslateForm._n("{0}{1};"), statement, stringOperation);
                }

                //Calc Statement Expression
                cExp = Ixritra.Desktop.GXNet.CEXP.Create(cDb, statement, 30000);
                int line = cDb.FirstSelLine();
                // Visits the selected lines in turn, applying the expression to each, until
                // iIsLineValid no longer returns 1.
                while (1 == cDb.iIsLineValid(line))
                {
                    Ixritra.Desktop.GXNet.CDU.Math(cDb, line, cExp);
                    line = cDb.NextSelLine(line);
                }                

                // Load the new channels
                cedb.UnLock();
                // Runs after the unlock and loads each new channel by the same name that was built
                // for CreateSymb.
                for (int i = 0; i < size; i++)
                {
                    string channel = string.Empty;
                    cLst.GtItem(0, i, ref channel);
                    string nameWithSuffix = string.Format(TranslateForm._n("{0}{1}"), channel, suffix);
                    cedb.LoadChan(nameWithSuffix);
                }

                // These indices are what InitializeForm reads back the next time the dialog opens.
                GeoEngine.Core.GXNet.CSYS.SetInt("LOG_TRANSFORM_ASSAY_CHANNELS", "CHANNEL_SELECTION", channelsBox.SelectedIndex);
                GeoEngine.Core.GXNet.CSYS.SetInt("LOG_TRANSFORM_ASSAY_CHANNELS", "LOG_SELECTION", logBox.SelectedIndex);
            }
            finally
            {
                // Runs on success and on failure. The unlock happens only if the database is still
                // locked, because an exception can leave it locked between a Lock and its UnLock.
                GeoEngine.Core.GXNet.CSYS.Progress(0);
                if (null != cExp) cExp.Dispose();
                if (null != cLst) cLst.Dispose();
                if (null != cedb)
                {
                    if (1 == cedb.iIsLocked())
                        cedb.UnLock();
                }
            }
        }
        /// <summary>
        /// A failed validation sets DialogResult to None so the dialog stays open. Otherwise the
        /// control values are written to disk before the dialog closes with OK.
        /// </summary>
        private void m_btnOK_Click (object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception x)
            {
                if (x.Message.Length > 0)
                {
                    MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Clears any pending errors after the message is shown, and DialogResult None
                // keeps the dialog open so the user can correct the input.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP(); // clear all errors!

                DialogResult = DialogResult.None;
            }
        }
		#region Designer Code
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogTransformAssayChannels));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            this.channelsBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.logBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.channelsLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.logLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelsBox
            // 
            this.channelsBox.DataSource = null;
            this.channelsBox.DefaultValue = "";
            this.channelsBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.channelsBox, "channelsBox");
            this.channelsBox.Force = true;
            this.channelsBox.Name = "channelsBox";
            this.channelsBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.channelsBox.Required = true;
            // 
            // logBox
            // 
            this.logBox.DataSource = null;
            this.logBox.DefaultValue = "";
            this.logBox.ErrorProviderBuddy = null;
            resources.ApplyResources(this.logBox, "logBox");
            this.logBox.Force = true;
            this.logBox.Name = "logBox";
            this.logBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.logBox.Required = true;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // channelsLabel
            // 
            this.channelsLabel.BuddyControl = this.channelsBox;
            resources.ApplyResources(this.channelsLabel, "channelsLabel");
            this.channelsLabel.Name = "channelsLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "LOG_TRANSFORM_ASSAY_CHANNELS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CLASS";
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "TYPE";
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "CHANNELS";
            stringParameter5.BuddyControl = this.channelsBox;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "LINES";
            stringParameter6.BuddyControl = this.logBox;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "SAVELINES";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6};
            // 
            // logLabel
            // 
            this.logLabel.BuddyControl = this.logBox;
            resources.ApplyResources(this.logLabel, "logLabel");
            this.logLabel.Name = "logLabel";
            // 
            // LogTransformAssayChannels
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.logBox);
            this.Controls.Add(this.logLabel);
            this.Controls.Add(this.channelsLabel);
            this.Controls.Add(this.channelsBox);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_LogTransformAssayChannels";
            this.Name = "LogTransformAssayChannels";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
	}
}
