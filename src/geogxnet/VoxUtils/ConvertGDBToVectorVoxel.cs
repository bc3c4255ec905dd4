/*
 * Converts three channels of the current database into a vector voxel file. InitializeForm fills
 * the type list, locks the current database through LoadChannels, loads its non-coordinate
 * channels into the X, Y and Z combos, and restores saved INI values. If no channel was restored,
 * it guesses channels from their names. Run shows the dialog only when interactive, then Execute
 * reads the controls and calls CVOX.GenerateVectorVoxelFromDB. The database lock taken in
 * LoadChannels is held while the form is open and released in Dispose. Changing the type relabels
 * the channel boxes, sets the angle fields and guesses channels again.
 */
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    public partial class ConvertGDBToVectorVoxel : BaseForm
    {
        /// <summary>
        /// eData is the edited database and data is the handle returned by eData.Lock() in
        /// LoadChannels; every channel read and the conversion go through data until Dispose
        /// unlocks it.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB eData;
        private GeoEngine.Core.GXNet.CDB data;

        /// <summary>
        /// Type codes stored as item values in typeControl and read back with int.Parse: 0 reads
        /// X/Y/Z components, 1 reads U/V/W components with an inclination and declination, 2 reads
        /// amplitude, inclination and declination channels.
        /// </summary>
        const int Cartesian = 0;
        const int Rotated = 1;
        const int Directions = 2;

        /// <summary>
        /// Names of the listed channels, with coordinate channels removed, filled by LoadChannels
        /// and searched by the name-matching helpers.
        /// </summary>
        List<string> channelList = new List<string>();

        public ConvertGDBToVectorVoxel()
        {
            InitializeComponent();
        }

        public ConvertGDBToVectorVoxel(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // UnLock is called only when data was set, so a form disposed before LoadChannels ran
            // does not touch the database lock.
            if (data != null)
            {
                eData.UnLock();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters: the channel combos are filled before ini.RefreshControls so that saved
        /// channel names can select an item. The enable and label updates run after the restore
        /// because they read the restored type.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();
            base.InitializeForm();

            typeControl.AddItem(_("Cartesian"), Cartesian);
            typeControl.AddItem(_("Rotated"), Rotated);
            typeControl.AddItem(_("Vector directions"), Directions);

            LoadChannels();

            ini.RefreshControls();

            EnableDisableInclinationAndDeclinationBasedOnRotationSelection();
            SetInputLabelsBasedOnRotation();

            // Channels are guessed only when all three are empty, so any saved selection is kept
            // as it is.
            if (string.IsNullOrEmpty(xChannel.strGetName()) &&
                string.IsNullOrEmpty(yChannel.strGetName()) &&
                string.IsNullOrEmpty(zChannel.strGetName()))
            {
                LoadChannelsBasedOnSelectedInputType();
            }

            // In interactive mode the output path is reset from the database name even if a path
            // was saved, while in batch mode a saved path is kept unless it is empty.
            if (CSYS.iInteractive() == 1 || string.IsNullOrEmpty(outputVectorVoxel.strFilePath()))
                UpdateVoxelBasedOnInputDatabase();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Case-insensitive exact match against channelList. The first match is selected; on no
        /// match it returns false and the combo is left unchanged.
        /// </summary>
        private bool LoadChannelEqualTo(ComboBoxControl channel, string p)
        {
            string tgt = p.ToUpper();
            foreach (string name in channelList)
            {
                if (name.ToUpper().Equals(tgt))
                {
                    channel.SetName(name);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With an empty baseName, this takes the first channel ending in the suffix and records
        /// its prefix. For example, "MAG_VX" with "_VX" gives baseName "MAG", so the later calls
        /// look only for "MAG_VY" and "MAG_VZ". A baseName that is already set means an exact match
        /// on prefix plus suffix.
        /// </summary>
        private bool LoadChannelEndingWith(ComboBoxControl channel, ref string baseName, string p)
        {
            string tgt = p.ToUpper();

            if (string.IsNullOrEmpty(baseName))
            {
                foreach (string name in channelList)
                {
                    if (name.ToUpper().EndsWith(tgt))
                    {
                        channel.SetName(name);
                        baseName = name.Substring(0, name.Length - p.Length);
                        return true;
                    }
                }
            }
            else
            {
                string tmp = string.Format(_n("{0}{1}"), baseName, p).ToUpper();
                foreach (string name in channelList)
                {
                    if (name.ToUpper().Equals(tmp))
                    {
                        channel.SetName(name);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For each type, prefixed suffix names are tried first and plain names are the fallback.
        /// The Y and Z channels are only searched after the X channel matched, and a failed Y or Z
        /// search leaves that combo as it was.
        /// </summary>
        private void LoadChannelsBasedOnSelectedInputType()
        {
            string baseName = "";
            int rotated = int.Parse(typeControl.strGetValue());
            if (rotated == Cartesian)
            {
                if (LoadChannelEndingWith(xChannel, ref baseName, _("_VX")))
                {
                    LoadChannelEndingWith(yChannel, ref baseName, _("_VY"));
                    LoadChannelEndingWith(zChannel, ref baseName, _("_VZ"));
                }
                else if (LoadChannelEqualTo(xChannel, _("VX")))
                {
                    LoadChannelEqualTo(yChannel, _("VY"));
                    LoadChannelEqualTo(zChannel, _("VZ"));
                }
            }
            else if (rotated == Rotated)
            {
                if (LoadChannelEndingWith(xChannel, ref baseName, _("_U")))
                {
                    LoadChannelEndingWith(yChannel, ref baseName, _("_V"));
                    LoadChannelEndingWith(zChannel, ref baseName, _("_W"));
                    // For rotated input, the angles are taken from settings stored on the first
                    // component channel.
                    LoadAnglesFromChannel();
                }
                else if (LoadChannelEqualTo(xChannel, _("U")))
                {
                    LoadChannelEqualTo(yChannel, _("V"));
                    LoadChannelEqualTo(zChannel, _("W"));
                    LoadAnglesFromChannel();
                }
            }
            else
            {
                if (LoadChannelEndingWith(xChannel, ref baseName, _("_Amp")))
                {
                    LoadChannelEndingWith(yChannel, ref baseName, _("_Inc"));
                    LoadChannelEndingWith(zChannel, ref baseName, _("_Dec"));
                }
                else if (LoadChannelEqualTo(xChannel, _("Amp")))
                {
                    LoadChannelEqualTo(yChannel, _("Inc"));
                    LoadChannelEqualTo(zChannel, _("Dec"));
                }
            }
        }

        /// <summary>
        /// The INCLINATION and DECLINATION settings are read from the X channel. Both must parse,
        /// or else both fields are set to 0, so a single valid angle is never applied alone.
        /// </summary>
        private void LoadAnglesFromChannel()
        {
            int xChan = int.Parse(xChannel.strGetValue());

            try
            {
                data.LockSymb(xChan, 0, -1);

                double inc = 0;
                double dec = 0;
                string incStr = string.Empty;
                string decStr = string.Empty;

                data.GetRegSymbSetting(xChan, _n("INCLINATION"), ref incStr);
                data.GetRegSymbSetting(xChan, _n("DECLINATION"), ref decStr);

                if (double.TryParse(incStr, out inc) && double.TryParse(decStr, out dec))
                {
                    editRealControlInc.SetValue(inc);
                    editRealControlDec.SetValue(dec);
                }
                else
                {
                    editRealControlInc.SetValue(0);
                    editRealControlDec.SetValue(0);
                }
            }
            finally
            {
                // Runs in finally so the symbol lock is released even when reading the settings
                // throws.
                data.UnLockSymb(xChan);
            }
        }

        /// <summary>
        /// The result is just the base INI validation, as no checks of its own are added.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bOk = false;
            if (!bOk)
                return bOk;

            return bOk;
        }

        /// <summary>
        /// Coordinate channels are removed by looking up their symbol number as text in column 1 of
        /// the list, and a value of -1 means that coordinate is not defined. The names in column 0
        /// are then copied into channelList. The database lock taken here stays held after this
        /// method returns.
        /// </summary>
        private void LoadChannels()
        {
            eData = CEDB.Current();
            data = eData.Lock();

            using (CLST lst = CLST.Create(128))
            {
                data.ChanLST(lst);

                int coordXSymb = data.GetXYZChanSymb(0);
                int coordYSymb = data.GetXYZChanSymb(1);
                int coordZSymb = data.GetXYZChanSymb(2);
                int findItem;

                if (coordXSymb != -1)
                {
                    findItem = lst.iFindItem(1, coordXSymb.ToString());
                    lst.DelItem(findItem);
                }

                if (coordYSymb != -1)
                {
                    findItem = lst.iFindItem(1, coordYSymb.ToString());
                    lst.DelItem(findItem);
                }

                if (coordZSymb != -1)
                {
                    findItem = lst.iFindItem(1, coordZSymb.ToString());
                    lst.DelItem(findItem);
                }

                xChannel.Init(lst, 0);
                yChannel.Init(lst, 0);
                zChannel.Init(lst, 0);

                string name = "";
                for (int i = 0; i < lst.iSize(); i++)
                {
                    lst.GtItem(0, i, ref name);
                    channelList.Add(name);
                }

            }
        }

        /// <summary>
        /// When not interactive, ShowDialog is skipped and eResult stays OK, so Execute runs with
        /// the values restored from INI. An ApplicationException with an empty message is treated
        /// as a cancel rather than an abort.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Show the dialog...
            DialogResult eResult = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                    eResult = ShowDialog();
            }
            catch (ApplicationException ex)
            {
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    eResult = DialogResult.Cancel;
            }
            catch (Exception py)
            {
                CSYS.Abort(CreateGXFailureMessage(py.Message));
            }

            // Do the actual processing if the user pressed OK...
            if (eResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validation is repeated here because the batch path never goes through the OK button.
        /// </summary>
        private void Execute()
        {
            string strLogFile = string.Empty;

            if (!bValidateDialog(ref strLogFile, false))
            {
                CSYS.Abort(strLogFile);
            }

            string output = outputVectorVoxel.strFilePath();
            int type = int.Parse(typeControl.strGetValue());
            double inc = editRealControlInc.CurrentValue();
            double dec = editRealControlDec.CurrentValue();
            int xChan = int.Parse(xChannel.strGetValue());
            int yChan = int.Parse(yChannel.strGetValue());
            int zChan = int.Parse(zChannel.strGetValue());
            // The three symbols stay locked for the whole conversion and are released together by
            // UnLockAllSymb in the finally block.
            data.LockSymb(xChan, 0, -1);
            data.LockSymb(yChan, 0, -1);
            data.LockSymb(zChan, 0, -1);
            // The previous progress state is saved so it can be restored once the new voxel is
            // displayed.
            int oldState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(_("Converting voxels to vector voxel"), 1);

            try
            {
                // Loaded maps are locked and any loaded copy of the output voxel is unloaded
                // before the file is written, and the maps are unlocked in the finally block.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(output);
                CVOX.GenerateVectorVoxelFromDB(output, data, type, xChan, yChan,  zChan, inc, dec);
            }
            finally
            {
                data.UnLockAllSymb();
                Utils.UnLockLoadedMaps();
            }

            Utils.DisplayNewVoxel(output);
            CSYS.Progress(oldState);
        }


        /// <summary>
        /// Setting DialogResult to None keeps the dialog open after a failed validation or an
        /// exception. Settings are written to the INI only when validation passes.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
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
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Clears the pending GX error after the message box has been shown, so it is not
                // reported again later.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// A type change may replace channels already chosen, but only when the name guess finds a
        /// match.
        /// </summary>
        private void typeControl_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableInclinationAndDeclinationBasedOnRotationSelection();
            SetInputLabelsBasedOnRotation();
            LoadChannelsBasedOnSelectedInputType();
        }

        /// <summary>
        /// The angle fields are editable only for Rotated. The other types force them to 0, so
        /// Execute passes 0 inclination and 0 declination for those types.
        /// </summary>
        private void EnableDisableInclinationAndDeclinationBasedOnRotationSelection()
        {
            int rotated = int.Parse(typeControl.strGetValue());

            editRealControlDec.Enabled = rotated == Rotated;
            editRealControlInc.Enabled = rotated == Rotated;

            if (rotated != Rotated)
            {
                editRealControlInc.SetValue(0);
                editRealControlDec.SetValue(0);
            }
        }

        private void SetInputLabelsBasedOnRotation()
        {
            int type = int.Parse(typeControl.strGetValue());

            if (type == Cartesian)
            {
                labelControlX.Text = _("X channel:");
                labelControlY.Text = _("Y channel:");
                labelControlZ.Text = _("Z channel:");
            }
            else if (type == Rotated)
            {
                labelControlX.Text = _("U channel:");
                labelControlY.Text = _("V channel:");
                labelControlZ.Text = _("W channel:");
            }
            else
            {
                labelControlX.Text = _("Amplitude channel:");
                labelControlY.Text = _("Inclination channel:");
                labelControlZ.Text = _("Declination channel:");
            }
        }

        private void UpdateVoxelBasedOnInputDatabase()
        {
            string dbFile = string.Empty;
            // The output defaults to the database path with the vector voxel extension, for
            // example survey.gdb becomes survey.ixritra_vectorvoxel. This happens only when the
            // database file exists on disk.
            eData.IGetName(ref dbFile);

            // When the database name is empty or the file is not on disk, the current output path
            // is left unchanged.
            if ((!string.IsNullOrEmpty(dbFile)) && (File.Exists(dbFile)))
            {
                string voxelName = Path.GetFileNameWithoutExtension(dbFile);
                voxelName = Path.ChangeExtension(dbFile, _n("ixritra_vectorvoxel"));
                outputVectorVoxel.SetFilePath(voxelName);
            }
        }
    }
}
