/*
 * Persists the V5 resistivity and IP inversion settings of the export form. SaveV5ToINI copies
 * each control's current value into the INI store under a key, and LoadV5FromINI reads the same
 * keys back into the same controls, passing a fallback value with every read. The two methods
 * mirror each other. A key or control added to one must be added to the other with identical key
 * text, or that setting is never saved or never restored. Both methods handle the resistivity
 * (RES) controls first and then the IP controls, which share the same field layout.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.IP
{
    public partial class ExportUBC : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Writes every V5 control, RES first and then IP. Each key string goes through
        /// TranslateForm._n, the same call LoadV5FromINI makes on the same text, so both methods
        /// use matching keys.
        /// </summary>
        void SaveV5ToINI()
        {
            SetIntToINI(TranslateForm._n("RES_NITER"), this.iterations_RES_V5);
            SetRealToINI(TranslateForm._n("RES_CHI_FACTOR"), this.chiFactor_RES_V5);
            // Each option group is stored under one key from three radio buttons, passed in the
            // order default, file, value. The file and value controls after it are saved whichever
            // button is checked, so entries for the unchosen options are kept as well.
            SetRadioButtonToINI(TranslateForm._n("RES_MESH_SELECTION"), this.meshDefaultRadioButton_RES_V5, this.meshFileRadioButton_RES_V5, this.meshValueRadioButton_RES_V5);
            SetFileToINI(TranslateForm._n("RES_MESH_FILE"), this.meshFile_RES_V5);
            SetStringToINI(TranslateForm._n("RES_MESH_VALUE"), this.meshValue_RES_V5);
            SetRadioButtonToINI(TranslateForm._n("RES_INITIAL_MODEL_SELECTION"), this.initialModelDefaultRadioButton_RES_V5, this.initialModelFileRadioButton_RES_V5, this.initialModelValueRadioButton_RES_V5);
            SetFileToINI(TranslateForm._n("RES_INITIAL_MODEL_FILE"), this.initialModelFile_RES_V5);
            SetRealToINI(TranslateForm._n("RES_INITIAL_MODEL_VALUE"), this.initialModelValue_RES_V5);
            SetRadioButtonToINI(TranslateForm._n("RES_REFERENCE_MODEL_SELECTION"), this.referenceConductivityDefaultRadioButton_RES_V5, this.referenceConductivityFileRadioButton_RES_V5, this.referenceConductivityValueRadioButton_RES_V5);
            SetFileToINI(TranslateForm._n("RES_REFERENCE_MODEL_FILE"), this.referenceConductivityFile_RES_V5);
            SetRealToINI(TranslateForm._n("RES_REFERENCE_MODEL_VALUE"), this.referenceConductivityValue_RES_V5);
            SetRadioButtonToINI(TranslateForm._n("RES_ALPHAS_SELECTION"), this.alphasDefaultRadioButton_RES_V5, this.alphasFileRadioButton_RES_V5, this.alphasValueRadioButton_RES_V5);
            SetFileToINI(TranslateForm._n("RES_ALPHAS_FILE"), this.alphasFile_RES_V5);
            SetStringToINI(TranslateForm._n("RES_ALPHAS"), this.alphasValue_RES_V5);
            SetFileToINI(TranslateForm._n("RES_WEIGHT_FILE"), this.weightFile_RES_V5);
            // The error channel is the last RES entry. It uses the channel setter and the key
            // ERROR_CHAN_RES rather than the RES_ prefix the other keys carry.
            SetChannelToINI(TranslateForm._n("ERROR_CHAN_RES"), this.errorChannel_RES_V5);

            //IP
            SetIntToINI(TranslateForm._n("IP_NITER"), this.iterations_IP_V5);
            // The IP block repeats the RES layout with IP_ keys and adds a conductivity group in
            // front. Its selection key must match the text used in LoadV5FromINI character for
            // character, or the saved choice is not found on load.
            SetRealToINI(TranslateForm._n("IP_CHI_FACTOR"), this.chiFactor_IP_V5);
            SetRadioButtonToINI(TranslateForm._n("IP_CONDUCTIVTY_SELECTION"), this.conductivityDefaultRadioButton_IP_V5, this.conductivityFileRadioButton_IP_V5, this.conductivityValueRadioButton_IP_V5);
            SetFileToINI(TranslateForm._n("IP_CONDUCTIVITY_FILE"), this.conductivityFile_IP_V5);
            SetRealToINI(TranslateForm._n("IP_CONDUCTIVITY_VALUE"), this.conductivityValue_IP_V5);
            SetRadioButtonToINI(TranslateForm._n("IP_MESH_SELECTION"), this.meshDefaultRadioButton_IP_V5, this.meshFileRadioButton_IP_V5, this.meshValueRadioButton_IP_V5);
            SetFileToINI(TranslateForm._n("IP_MESH_FILE"), this.meshFile_IP_V5);
            SetStringToINI(TranslateForm._n("IP_MESH_VALUE"), this.meshValue_IP_V5);
            SetRadioButtonToINI(TranslateForm._n("IP_INITIAL_MODEL_SELECTION"), this.initialModelDefaultRadioButton_IP_V5, this.initialModelFileRadioButton_IP_V5, this.initialModelValueRadioButton_IP_V5);
            SetFileToINI(TranslateForm._n("IP_INITIAL_MODEL_FILE"), this.initialModelFile_IP_V5);
            SetRealToINI(TranslateForm._n("IP_INITIAL_MODEL_VALUE"), this.initialModelValue_IP_V5);
            SetRadioButtonToINI(TranslateForm._n("IP_REFERENCE_MODEL_SELECTION"), this.referenceConductivityDefaultRadioButton_IP_V5, this.referenceConductivityFileRadioButton_IP_V5, this.referenceConductivityValueRadioButton_IP_V5);
            SetFileToINI(TranslateForm._n("IP_REFERENCE_MODEL_FILE"), this.referenceConductivityFile_IP_V5);
            SetRealToINI(TranslateForm._n("IP_REFERENCE_MODEL_VALUE"), this.referenceConductivityValue_IP_V5);
            SetRadioButtonToINI(TranslateForm._n("IP_ALPHAS_SELECTION"), this.alphasDefaultRadioButton_IP_V5, this.alphasFileRadioButton_IP_V5, this.alphasValueRadioButton_IP_V5);
            SetFileToINI(TranslateForm._n("IP_ALPHAS_FILE"), this.alphasFile_IP_V5);
            SetStringToINI(TranslateForm._n("IP_ALPHAS"), this.alphasValue_IP_V5);
            SetFileToINI(TranslateForm._n("IP_WEIGHT_FILE"), this.weightFile_IP_V5);
            SetChannelToINI(TranslateForm._n("ERROR_CHAN_IP"), this.errorChannel_IP_V5);
        }

        /// <summary>
        /// Restores the controls written by SaveV5ToINI, key for key. The third argument of each
        /// call is the fallback for that control, and for the radio groups the trailing integer
        /// chooses which of the three buttons to check.
        /// </summary>
        void LoadV5FromINI()
        {
            // Both RES and IP start at 30 iterations and a chi factor of 1.0 when nothing was
            // saved.
            GetIntFromINI(TranslateForm._n("RES_NITER"), this.iterations_RES_V5, 30);
            GetRealFromINI(TranslateForm._n("RES_CHI_FACTOR"), this.chiFactor_RES_V5, 1.0);
            // The RES mesh and initial model groups fall back to index 0, while the reference
            // model and alphas groups fall back to 2. A fresh form therefore starts those two
            // groups on a different button than the first two.
            GetRadioButtonFromINI(TranslateForm._n("RES_MESH_SELECTION"), this.meshDefaultRadioButton_RES_V5, this.meshFileRadioButton_RES_V5, this.meshValueRadioButton_RES_V5, 0);
            GetFileFromINI(TranslateForm._n("RES_MESH_FILE"), this.meshFile_RES_V5, "");
            GetStringFromINI(TranslateForm._n("RES_MESH_VALUE"), this.meshValue_RES_V5, "");
            GetRadioButtonFromINI(TranslateForm._n("RES_INITIAL_MODEL_SELECTION"), this.initialModelDefaultRadioButton_RES_V5, this.initialModelFileRadioButton_RES_V5, this.initialModelValueRadioButton_RES_V5, 0);
            GetFileFromINI(TranslateForm._n("RES_INITIAL_MODEL_FILE"), this.initialModelFile_RES_V5, "");
            // Numeric model values fall back to -1e+32, the same constant used for initial and
            // reference values in both sections.
            GetRealFromINI(TranslateForm._n("RES_INITIAL_MODEL_VALUE"), this.initialModelValue_RES_V5, -1e+32);
            GetRadioButtonFromINI(TranslateForm._n("RES_REFERENCE_MODEL_SELECTION"), this.referenceConductivityDefaultRadioButton_RES_V5, this.referenceConductivityFileRadioButton_RES_V5, this.referenceConductivityValueRadioButton_RES_V5, 2);
            GetFileFromINI(TranslateForm._n("RES_REFERENCE_MODEL_FILE"), this.referenceConductivityFile_RES_V5, "");
            GetRealFromINI(TranslateForm._n("RES_REFERENCE_MODEL_VALUE"), this.referenceConductivityValue_RES_V5, -1e+32);
            GetRadioButtonFromINI(TranslateForm._n("RES_ALPHAS_SELECTION"), this.alphasDefaultRadioButton_RES_V5, this.alphasFileRadioButton_RES_V5, this.alphasValueRadioButton_RES_V5, 2);
            GetFileFromINI(TranslateForm._n("RES_ALPHAS_FILE"), this.alphasFile_RES_V5, "");
            // The alphas text defaults to "10 1 10", passed through TranslateForm._n like the
            // keys. It is read as a string, so its space-separated numbers are not checked here.
            GetStringFromINI(TranslateForm._n("RES_ALPHAS"), this.alphasValue_RES_V5, TranslateForm._n("10 1 10"));
            GetFileFromINI(TranslateForm._n("RES_WEIGHT_FILE"), this.weightFile_RES_V5, "");
            // The error channel falls back to an empty string, as do every file field and the mesh
            // value in the RES block.
            GetChannelFromINI(TranslateForm._n("ERROR_CHAN_RES"), this.errorChannel_RES_V5, "");

            //IP
            GetIntFromINI(TranslateForm._n("IP_NITER"), this.iterations_IP_V5, 30);
            GetRealFromINI(TranslateForm._n("IP_CHI_FACTOR"), this.chiFactor_IP_V5, 1.0);
            // Unlike RES, the IP conductivity and mesh groups fall back to index 1, and their file
            // fields to dcinv2d.con and dcinv2d.msh. A fresh IP setup therefore starts out with
            // those file names filled in.
            GetRadioButtonFromINI(TranslateForm._n("IP_CONDUCTIVTY_SELECTION"), this.conductivityDefaultRadioButton_IP_V5, this.conductivityFileRadioButton_IP_V5, this.conductivityValueRadioButton_IP_V5, 1);
            GetFileFromINI(TranslateForm._n("IP_CONDUCTIVITY_FILE"), this.conductivityFile_IP_V5, TranslateForm._n("dcinv2d.con"));
            GetRealFromINI(TranslateForm._n("IP_CONDUCTIVITY_VALUE"), this.conductivityValue_IP_V5, -1e+32);
            GetRadioButtonFromINI(TranslateForm._n("IP_MESH_SELECTION"), this.meshDefaultRadioButton_IP_V5, this.meshFileRadioButton_IP_V5, this.meshValueRadioButton_IP_V5, 1);
            GetFileFromINI(TranslateForm._n("IP_MESH_FILE"), this.meshFile_IP_V5, TranslateForm._n("dcinv2d.msh"));
            GetStringFromINI(TranslateForm._n("IP_MESH_VALUE"), this.meshValue_IP_V5, "");
            GetRadioButtonFromINI(TranslateForm._n("IP_INITIAL_MODEL_SELECTION"), this.initialModelDefaultRadioButton_IP_V5, this.initialModelFileRadioButton_IP_V5, this.initialModelValueRadioButton_IP_V5, 0);
            GetFileFromINI(TranslateForm._n("IP_INITIAL_MODEL_FILE"), this.initialModelFile_IP_V5, "");
            GetRealFromINI(TranslateForm._n("IP_INITIAL_MODEL_VALUE"), this.initialModelValue_IP_V5, -1e+32);
            // The IP reference model group falls back to 0, whereas the RES one falls back to 2.
            // Alphas fall back to 2 in both sections.
            GetRadioButtonFromINI(TranslateForm._n("IP_REFERENCE_MODEL_SELECTION"), this.referenceConductivityDefaultRadioButton_IP_V5, this.referenceConductivityFileRadioButton_IP_V5, this.referenceConductivityValueRadioButton_IP_V5, 0);
            GetFileFromINI(TranslateForm._n("IP_REFERENCE_MODEL_FILE"), this.referenceConductivityFile_IP_V5, "");
            GetRealFromINI(TranslateForm._n("IP_REFERENCE_MODEL_VALUE"), this.referenceConductivityValue_IP_V5, -1e+32);
            GetRadioButtonFromINI(TranslateForm._n("IP_ALPHAS_SELECTION"), this.alphasDefaultRadioButton_IP_V5, this.alphasFileRadioButton_IP_V5, this.alphasValueRadioButton_IP_V5, 2);
            GetFileFromINI(TranslateForm._n("IP_ALPHAS_FILE"), this.alphasFile_IP_V5, "");
            GetStringFromINI(TranslateForm._n("IP_ALPHAS"), this.alphasValue_IP_V5, TranslateForm._n("10 1 10"));
            GetFileFromINI(TranslateForm._n("IP_WEIGHT_FILE"), this.weightFile_IP_V5, "");
            // Loading ends with the IP error channel, matching the last write in SaveV5ToINI.
            // Keeping both methods in the same order makes it easy to check that every saved key
            // is also read.
            GetChannelFromINI(TranslateForm._n("ERROR_CHAN_IP"), this.errorChannel_IP_V5, "");
        }
    }
}
