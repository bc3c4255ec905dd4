/*
 * Shows a dialog for choosing a Bing Maps imagery type and adds that imagery as a data-linked
 * group in the *DATA view of the current map. Run is the entry point: it requires a current map
 * and a *DATA view with a defined projection, then shows the dialog when interactive or refreshes
 * the controls through ini when not, and calls Execute only on an OK result. The OK button checks
 * validation and sign-in before letting the dialog close and writes the chosen values to disk. The
 * chosen layer type travels from the combo box through the ini LAYER parameter to Execute as the
 * string "0", "1" or "2".
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;
namespace Ixritra.GX.GetData
{
    using Ixritra.GX.DappleGetData.FileConnectors;

    /// <summary>
    /// Dialog that adds a Bing Maps imagery layer to the current map.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public class AddBingLayerToMap : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public AddBingLayerToMap() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Parameter Constructor
        /// </summary>
        public AddBingLayerToMap(int iGeo) : base(iGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Whatever additional intialization gets done before setting up the formal controls
        /// you want to handle in this function
        /// </summary>
        protected override void InitializeForm()
        {
            // standard start
            this.StartGrowFormDuringTranslation();
            // tranlsate all controls on the form
            this.TranslateControls();

            // do any additional initialization
            this.comboBoxControlLayerType.Items.Add(new Item(this._("Aerial"), TranslateForm._n("0")));
            // Each item shows translated text but stores a numeric string, which Execute parses as
            // the layer type.
            this.comboBoxControlLayerType.Items.Add(new Item(this._("Road"), TranslateForm._n("1")));
            this.comboBoxControlLayerType.Items.Add(new Item(this._("Hybrid"), TranslateForm._n("2")));

            // Selecting index 0 gives the combo the value "0", the same as the LAYER default.
            this.comboBoxControlLayerType.SelectedIndex = 0;

            base.InitializeForm(); // initializes Form after initializing additional controls

            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validates the dialog
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own; the result and any error text come from the base
            // validation.
            bool bOk = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bOk = false;
            return bOk;
        }

        /// <summary>
        /// This function should be called to create the form
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            //Execution default
            DialogResult dr = DialogResult.OK;


            // If either precondition fails, a non-interactive run aborts with the message, while
            // an interactive run shows it in a message box and then calls CSYS.Cancel.
            try
            {
                //Must have a Current Map
                if (CEMAP.iHaveCurrent() == (int)GXEMAP.Not_Current)
                {
                    if (CSYS.iInteractive() == (int)GXSYS.No)
                    {
                        CSYS.Abort(this._("You must have a map loaded to use this method."));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this._("You must have a map loaded to use this method."),
                            this._("Ixritra Error"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        CSYS.Cancel();
                    }
                }

                if (this.CheckIfValidCoordinateSystem() == false)
                {
                    if (CSYS.iInteractive() == (int)GXSYS.No)
                    {
                        CSYS.Abort(this._("You must have a valid coordinate system defined to use this method."));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this._("You must have a valid coordinate system defined to use this method."),
                            this._("Ixritra Error"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        CSYS.Cancel();
                    }
                }

                InitializeForm();

                dr = DialogResult.OK;
                // In a non-interactive run no dialog is shown; the controls are refreshed through
                // ini instead, and dr stays OK, so Execute still runs.
                if (CSYS.iInteractive() != (int)GXSYS.No)
                {
                    dr = ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }

            catch (System.ApplicationException eIxritra)
            {
                // An ApplicationException with no message is treated as a cancel and skips
                // Execute; one with a message aborts the run.
                if (eIxritra.Message.Length > 0)
                    CSYS.Abort(eIxritra.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (System.Exception eClientCode)
            {
                // Any other exception aborts with a failure message built from its text.
                CSYS.Abort(this.CreateGXFailureMessage(eClientCode.Message));
            }

            // Execute runs for an OK result only; a Cancel from the dialog or from an
            // empty-message exception ends the run with no change to the map.
            if (dr == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (System.Exception eIxritra)
                {
                    // Exceptions from Execute with an empty message are not reported.
                    if (eIxritra.Message.Length > 0)
                        CSYS.Abort(eIxritra.Message);
                }
            }

        }

        /// <summary>
        /// Returns true only when the locked current map has a *DATA view, that view is valid, and
        /// its projection source type is not IPJ_TYPE_NONE; the finally block releases the
        /// projection, the view and the map lock on every return path.
        /// </summary>
        private bool CheckIfValidCoordinateSystem()
        {
            CEMAP map = null;
            CMAP lockedMap = null;
            CIPJ viewIpj = null;
            CMVIEW vv = null;

            try
            {
                map = CEMAP.Current();
                lockedMap = map.Lock();

                if (lockedMap.iExistView("*DATA") == (int)GXMAP.False)
                {
                    return false;
                }

                vv = CMVIEW.Create(lockedMap, "*DATA", Constant.MVIEW_READ);
                if (!vv.bIsValid())
                {
                    return false;
                }

                viewIpj = CIPJ.Create();
                vv.GetIPJ(viewIpj);
                if (viewIpj.iSourceType() == Constant.IPJ_TYPE_NONE)
                {
                    return false;
                }

                return true;
            }
            finally
            {
                if (viewIpj != null)
                {
                    viewIpj.Dispose();
                } 
                if (vv != null)
                {
                    vv.Dispose();
                }
                if (lockedMap != null)
                {
                    map.UnLock();
                }
            }
        }

        private void Execute()
        {
            //A string to hold error messages
            string strErrors = string.Empty;

            //Check the errors
            if (!this.bValidateDialog(ref strErrors, false))
            {
                //Abort on errors
                CSYS.Abort(strErrors);
            }

            // TryParse leaves layerType at 0 if the combo value is not a number; any value other
            // than the ROAD and HYBRID constants keeps the Aerial layer name set below.
            int layerType = 0;
            int.TryParse(this.comboBoxControlLayerType.strGetValue(), out layerType);

            CDATALINKD cDataLinkd = null;
            CMVIEW cView = null;

            CEMAP cMap = null;
            CMAP cMapLock = null;
            
            string layerName = this._("Bing Maps Aerial");
            switch (layerType)
            {
                case (int)GXDL_BING.ROAD:
                    {
                        layerName = this._("Bing Maps Road");
                        break;
                    }
                case (int)GXDL_BING.HYBRID:
                    {
                        layerName = this._("Bing Maps Hybrid");
                        break;
                    }
            };

            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(this._("Add Bing Maps Imagery"), 2);

                DownloadHelpers.Create2DPlane(layerName);

                //Create the Data Link to Bing Maps
                cDataLinkd = CDATALINKD.CreateBING(layerType);

                cMap = CEMAP.Current();
                cMapLock = cMap.Lock();

                cView = CMVIEW.Create(cMapLock, TranslateForm._n("*DATA"), Constant.MVIEW_WRITEOLD);
                string uniqueGroupName = String.Empty;
                // The view returns a group name based on layerName in uniqueGroupName, and the
                // data link group is created under that name.
                cView.IGenNewGroupName(layerName, ref uniqueGroupName);
                cView.DATALINKD(cDataLinkd, uniqueGroupName);

                // Unmarking every group and then marking only the new one limits the clip setting
                // to the imagery group; moving it to the back draws it beneath all existing
                // groups.
                cView.MarkAllGroups(0);
                cView.MarkGroup(uniqueGroupName, 1);
                cView.ClipMarkedGroups(Constant.CLIP_ON);
                cView.MoveGroupToBack(uniqueGroupName);
            }
            finally
            {
                //Dispose of all of the Ixritra Handles
                CSYS.Progress(0);

                // The view is disposed while the map is still locked.
                if (cView != null)
                {
                    cView.Dispose();
                }
                // If the map is still locked it is unlocked through cMap; otherwise only the lock
                // handle is disposed. Nothing is done when either handle was never obtained.
                if (cMap != null &&
                    cMapLock != null)
                {
                    if (cMap.iIsLocked() == (int)GXMAP.True)
                    {
                        cMap.UnLock();
                    }
                    else
                    {
                        cMapLock.Dispose();
                    }
                }
                if (cDataLinkd != null)
                {
                    cDataLinkd.Dispose();
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open, overriding the OK result the button
        /// carries, whenever validation or sign-in fails or an exception is thrown.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            //Make any final tests for validity
            try
            {
                //Make sure the dialog pasess the tests
                if (!bValidateDialog() || !EnsureSignedIn())
                {
                    //Prevent other cathers from seeing OK and closing the form
                    DialogResult = DialogResult.None;
                    return;
                }

                // by doing this now, we can close the dialog without losing the values when in STUDIO
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception err)
            {
                // Errors with text are shown in a message box titled with the form caption;
                // CSYS.iClearErrAP runs for every caught exception, with or without text.
                if (err.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        bool EnsureSignedIn()
        {
            // A forced sign-in is tried only when the user is not already signed in, and the
            // message appears only when that attempt also returns false.
            if (!Rights.IsQualeRoSignedIn() && !Rights.QualeRoForceSignIn())
            {
                System.Windows.Forms.MessageBox.Show(this._("You must sign in with your Ixritra ID in order use Bing Maps Imagery."),
                this._("Add Bing Maps Imagery Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddBingLayerToMap));
            Ixritra.GX.Controls.StringParameter layer = new Ixritra.GX.Controls.StringParameter();
            this.comboBoxControlLayerType = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControlLayerType = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // comboBoxControlLayerType
            //
            resources.ApplyResources(this.comboBoxControlLayerType, "comboBoxControlLayerType");
            this.comboBoxControlLayerType.DataSource = null;
            this.comboBoxControlLayerType.DefaultValue = "";
            this.comboBoxControlLayerType.ErrorProviderBuddy = null;
            this.comboBoxControlLayerType.Force = true;
            this.comboBoxControlLayerType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GroupBoxAndPanel;
            this.comboBoxControlLayerType.Name = "comboBoxControlLayerType";
            this.comboBoxControlLayerType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.AltName;
            this.comboBoxControlLayerType.Required = true;
            //
            // labelControlLayerType
            //
            this.labelControlLayerType.BuddyControl = this.comboBoxControlLayerType;
            resources.ApplyResources(this.labelControlLayerType, "labelControlLayerType");
            this.labelControlLayerType.Name = "labelControlLayerType";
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
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            //
            // ini
            //
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ADD_BING_IMAGERY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            // 
            // ini.StringParameters
            // 
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            layer};
            //
            // _ini_Layer
            //
            layer.BuddyControl = this.comboBoxControlLayerType;
            layer.DefaultValue = "0";
            layer.HelpDescription = "(none)";
            layer.Name = "LAYER";
            //
            // AddBingLayerToMap
            //
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControlLayerType);
            this.Controls.Add(this.comboBoxControlLayerType);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_GetData_AddBingLayerToMap";
            this.Name = "AddBingLayerToMap";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControlLayerType;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlLayerType;
        /// <summary>
        /// Holds the LAYER string parameter under the ADD_BING_IMAGERY group, tied to the layer
        /// combo box; Run refreshes controls through it in non-interactive mode and the OK handler
        /// syncs it to disk.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
    }

}
