/*
 * Exports a geostring to a file the user picks, either through a modal dialog or, when the session
 * is not interactive, using values held by the `ini` component. `Run` prepares and translates the
 * form and then shows it or refreshes its controls. If the result is still OK, it calls `Execute`,
 * which opens the directory named by the GEOSTRINGS/ARCGEOSTRING_FILE setting and exports it to
 * the path in `fileBox`. The OK handler validates the controls and writes them to disk before the
 * dialog closes. Exceptions with an empty message act as a silent cancel, while others abort or
 * are shown to the user.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Core;

namespace GeostringsUI
{
    [TranslationAttribute("core", "Geostrings")]
    public partial class ExportToGeostring : Ixritra.GX.Controls.BaseForm
    {
        public ExportToGeostring ()
        {
            InitializeComponent ();
        }

        public ExportToGeostring (IntPtr pGeo) : base (pGeo)
        {
            InitializeComponent ();
        }

        protected override void InitializeForm ()
        {
            // Translation and base initialization both run inside the
            // Start/EndGrowFormDuringTranslation bracket.
            StartGrowFormDuringTranslation ();
            TranslateControls ();
            base.InitializeForm ();
            EndGrowFormDuringTranslation ();
        }

        [CGX ("")]
        public void Run ()
        {
            // Starting at OK lets the non-interactive path, which never shows the dialog, still
            // reach `Execute`.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm ();
                if (CSYS.iInteractive () != 0)
                {
                    result = ShowDialog ();
                }

                else
                {
                    // With no dialog, `ini` refreshes the controls, so `Execute` reads the output
                    // path from them instead of from user input.
                    ini.RefreshControls ();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with text aborts through `CSYS.Abort`, while an empty
                // message turns into a cancel and skips the export.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort (ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort (CreateGXFailureMessage (ex.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    Execute ();
                }
                catch (Exception ex)
                {
                    // Export errors with text abort when non-interactive and appear in a message
                    // box otherwise; an empty message only marks the result as Cancel.
                    if (ex.Message.Length > 0)
                    {
                        if (CSYS.iInteractive () == 0)
                        {
                            CSYS.Abort (ex.Message);
                        }

                        else
                        {
                            MessageBox.Show (ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        DialogResult = DialogResult.Abort;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        void Execute ()
        {
            string db = String.Empty;

            CSYS.GtString ("GEOSTRINGS", "ARCGEOSTRING_FILE", ref db);

            // If the configured path is not an existing directory, nothing is exported and no
            // message appears.
            if (System.IO.Directory.Exists(db))
            {
                using (IGeoString g = Ixritra.Core.GeoString.ArcOpen (db))
                {
                    string outfile = fileBox.strFilePath();
                    g.Export (outfile);

                    MessageBox.Show(_("Export succeeded."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        void m_btnOK_Click (object sender, EventArgs e)
        {
            try
            {
                // The button's own OK result would close the form, so None keeps it open for the
                // user to correct the input.
                if (!bValidateDialog ())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Control values reach disk only after validation passes.
                ini.SyncDiskToMatchCurrentControls ();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show (ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP ();
                DialogResult = DialogResult.None;
            }
        }
    }
}
