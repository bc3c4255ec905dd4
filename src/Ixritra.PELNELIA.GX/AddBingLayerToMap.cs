/*
 * Adds a Bing Maps imagery layer (aerial, road or hybrid) as a new group in the current map's
 * *DATA view. Run checks that a map is loaded, runs the "sclgrd" GX and checks the data view's
 * projection. It then either shows the dialog or, when not interactive, loads the saved INI values
 * into the controls. The OK handler validates, requires sign-in and writes the choice to the INI.
 * Execute then reads the combo value and attaches the Bing data link, and each map lock is
 * released in a finally block.
 */
using Ixritra.GX.Controls.Helpers;
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.PELNELIA.GX
{
    [TranslationAttribute("core", "GX/Grid")]
    public partial class AddBingLayerToMap : Ixritra.GX.Controls.BaseForm
    {
        public AddBingLayerToMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the handle to the base form; both constructors build the same designer controls.
        /// </summary>
        public AddBingLayerToMap(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the INI component, so disposing it here also releases
            // that component.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes form by seting up tem infrastructure.
        /// If you override this function, make absolutely sure that the 
        /// base InitializeForm gets called AFTER your initializations.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            // Each item pairs translated display text with a stored value; Execute parses 0, 1 and
            // 2 into the Bing type, and the INI default "0" selects Aerial.
            comboBoxControlLayerType.Items.Add(new Item(this._("Aerial"), Ixritra.GX.Controls.Helpers.TranslateForm._n("0")));
            comboBoxControlLayerType.Items.Add(new Item(this._("Road"), Ixritra.GX.Controls.Helpers.TranslateForm._n("1")));
            comboBoxControlLayerType.Items.Add(new Item(this._("Hybrid"), Ixritra.GX.Controls.Helpers.TranslateForm._n("2")));
            comboBoxControlLayerType.SelectedIndex = 0;

            // Items are added before the base call, as the summary requires, so base
            // initialization sees a populated list.
            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <param name="bUseErrorProvider">True = show UI console error, False = don't show console</param>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            // No checks are added here, so the result is exactly the base result.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }

            return bValid;
        }

        [CGX("")]
        public void Run()
        {
            var drResult = DialogResult.OK;

            try
            {
                // Interactive sessions get a message box and a cancel; batch runs abort with the
                // same text.
                if (CEMAP.iHaveCurrent() == 0)
                {
                    if (CSYS.iInteractive() != 0)
                    {
                        MessageBox.Show(
                            this._("You must have a map loaded to use this method."), this._("Ixritra Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CSYS.Cancel();
                    }
                    else
                    {
                        CSYS.Abort(this._("You must have a map loaded to use this method."));
                    }
                }

                // A result of -1 from the "sclgrd" GX cancels this command.
                if (CSYS.iRunGX("sclgrd") == -1)
                    CSYS.Cancel();

                if (CheckIfValidCoordinateSystem() == false)
                {
                    if (CSYS.iInteractive() != 0)
                    {
                        MessageBox.Show(
                            this._("You must have a valid coordinate system defined to use this method."), this._("Ixritra Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CSYS.Cancel();
                    }
                    else
                    {
                        CSYS.Abort(this._("You must have a valid coordinate system defined to use this method."));
                    }
                }

                // Called only after the map and projection checks, so the combo items are added
                // once the preconditions hold.
                InitializeForm();

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    drResult = ShowDialog(); //startup form with default values
                }
                else
                {
                    // Without a dialog, the controls take their values from the INI, so Execute
                    // uses the saved LAYER value.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is a silent cancel: drResult
                // becomes Cancel and Execute is skipped.
                if (e.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                }
                else // Print no message.
                {
                    drResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // OK comes from the dialog or is the default kept in batch mode.
            if (drResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions with an empty message end the command without any report.
                    if (ex.Message.Length > 0)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(ex.Message);
                    }
                }
            }                

        }

        /// <summary>
        /// Returns false when the map has no *DATA view, the view is not valid, or its projection
        /// source type is 4. Otherwise it returns true.
        /// </summary>
        private bool CheckIfValidCoordinateSystem()
        {
            Ixritra.Desktop.GXNet.CEMAP emap = null;
			GeoEngine.Core.GXNet.CMAP map = null;
            GeoEngine.Core.GXNet.CIPJ ipj = null;
			GeoEngine.Core.GXNet.CMVIEW mview = null;
            try
            {
                emap = Ixritra.Desktop.GXNet.CEMAP.Current();
				map = emap.Lock();
				
				if (map.iExistView("*DATA") == 0)
					return false;
				
				mview = GeoEngine.Core.GXNet.CMVIEW.Create(map, "*DATA", 0);
                if (mview.bIsValid() == false)
                    return false;

				ipj = GeoEngine.Core.GXNet.CIPJ.Create();
                mview.GetIPJ(ipj);
                if (ipj.iSourceType() == 4)
                {
                    return false;
                }

				return true;
            }
            finally
            {
                if (ipj != null)
                    ipj.Dispose();
                if (mview != null)
                    mview.Dispose();
				// Unlock runs only if Lock returned a map, which also means emap is set.
				if (map != null)
					emap.UnLock();
            }
        }

        private void Execute()
        {
            string strErrorText = string.Empty;
            // Passing false returns the error text in strErrorText instead of showing it, and that
            // text is then used to abort.
            if (!bValidateDialog(ref strErrorText, false)) // Show an error string if showing the error provider is not desired.
            {
                CSYS.Abort(strErrorText); // Cancel this GX.
            }

            int iType = 0;
            // A failed parse leaves iType at 0. For example, "2" gives the Hybrid name and
            // CreateBING(2). Any value other than 1 or 2 keeps the Aerial name but still passes
            // the parsed number to CreateBING.
            int.TryParse(comboBoxControlLayerType.strGetValue(), out iType);

            string layerName = this._("Bing Maps Aerial");
            switch (iType)
            {
                case 1:
                    layerName = this._("Bing Maps Road");
                    break;
                case 2:
                    layerName = this._("Bing Maps Hybrid");
                    break;
            }
            CDATALINKD datalinkD = null;
            CEMAP emap = null;
            CMAP map = null;
            CMVIEW mview = null;

            try
            {
                GeoEngine.Core.GXNet.CSYS.Progress(1);
                GeoEngine.Core.GXNet.CSYS.ProgName(this._("Add Bing Maps Imagery"), 2);

                Ixritra.GX.DappleGetData.FileConnectors.DownloadHelpers.Create2DPlane(layerName);

                datalinkD = CDATALINKD.CreateBING(iType);
                emap = CEMAP.Current();
                map = emap.Lock();
                mview = CMVIEW.Create(map, Ixritra.GX.Controls.Helpers.TranslateForm._n("*DATA"), 2);

                string strGroupName = string.Empty;
                // Every later group call uses the generated name, not layerName.
                mview.IGenNewGroupName(layerName, ref strGroupName);

                mview.DATALINKD(datalinkD, strGroupName);

                // Only the new group is marked, so only it is clipped, and it is then moved behind
                // the existing groups.
                mview.MarkAllGroups(0);
                mview.MarkGroup(strGroupName, 1);
                mview.ClipMarkedGroups(1);
                mview.MoveGroupToBack(strGroupName);
            }
            finally
            {
                GeoEngine.Core.GXNet.CSYS.Progress(0);
                // The view is disposed while the map is still locked.
                if (mview != null)
                {
                    mview.Dispose();
                }
                // If the lock is still held it is released; otherwise the map object is disposed
                // directly.
                if ((emap != null)&&(map != null))
                {
                    if (emap.iIsLocked() == 1)
                        emap.UnLock();
                    else
                        map.Dispose();
                }
                // The data link is disposed last, after the view and map that used it.
                if (datalinkD != null)
                {
                    datalinkD.Dispose();
                }
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, so resetting it to None keeps the form open
                // when validation or sign-in fails.
                if (!bValidateDialog() || !EnsureSignedIn())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // The choice is saved only after both checks pass, so later batch runs reuse a
                // validated LAYER value.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                GeoEngine.Core.GXNet.CSYS.iClearErrAP(); // Clear any previous checked errors as the GX will cancel.
                // Also keeps the dialog open after an exception.
                DialogResult = DialogResult.None;
            }
        }

        private bool EnsureSignedIn()
        {
            // Forced sign-in is tried only when the user is not already signed in; the check fails
            // only if both calls return false.
            if (!Ixritra.Core.Rights.IsQualeRoSignedIn()
                && !Ixritra.Core.Rights.QualeRoForceSignIn())
            {
                MessageBox.Show(this._("You must sign in with your Ixritra ID in order use Bing Maps Imagery."), this._("Add Bing Maps Imagery Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
