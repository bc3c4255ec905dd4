/*
 * Handles the event logic of the UBC export dialog and moves its settings between the form
 * controls and the INI group named by ini.GroupName. When OK is pressed, the dialog is validated
 * first, then ini is synced to the controls, and then either the V3 or the V5 keys are written,
 * depending on which version radio button is checked. Export-type and directory changes switch
 * which inputs are Required. Each default/file/value radio-button group shows and requires only
 * the input that matches its choice. Switching version copies the shared values across to the
 * other version's controls before the tab pages are swapped, so the user's edits carry over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.GX.IP
{
    public partial class ExportUBC : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Order matters here: validation runs before anything is synced or saved, so invalid input
        /// never reaches the INI group. Setting the form's DialogResult to None on failure keeps
        /// the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Verify the dialog
                if (!bValidateDialog())
                {
                    // Resetting DialogResult stops the OK button from closing the dialog, so the
                    // user can correct the highlighted inputs.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // The controls are synced to disk before the version-specific keys below are
                // written through CSYS into the same group.
                ini.SyncDiskToMatchCurrentControls();

                // Save working ini file
                if (version5.Checked)
                {
                    SaveV5ToINI();
                }
                else
                {
                    SaveV3ToINI();
                }
            }
            catch (Exception x)
            {
                // A message box is shown only when the exception carries text. iClearErrAP and the
                // DialogResult reset still run either way, so the dialog stays open after any
                // failure.
                if (x.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(x.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }


        /// <summary>
        /// Channel requirements follow the selected export type. The voltage and current channels
        /// are required when ExportRES() is true, and the IP channel is required when ExportIP() is
        /// true. Both flags can be true at once, and then all three channels are required.
        /// </summary>
        private void m_cmbType_SelectedValueChanged(object sender, EventArgs e)
        {
            bool bRES = ExportRES();
            bool bIP = ExportIP();
            m_cmbVoltageChannel.Required = bRES;
            m_cmbCurrentChannel.Required = bRES;
            m_cmbIPChannel.Required = bIP;
        }

        private void separateDirectories_CheckedChanged(object sender, EventArgs e)
        {
            // An output directory is required only when separate directories are not chosen.
            // Checking the box clears the requirement, and unchecking it restores the requirement.
            m_DirOutput.Required = !separateDirectories.Checked;
        }


        /// <summary>
        /// Applies one three-way choice to a file input and a value input. The value option counts
        /// as chosen whenever neither the default nor the file button is checked, so the value
        /// radio button itself is never read. Example: default checked gives a hidden, disabled,
        /// non-required file input and value input. File checked shows and requires only the file
        /// input. Otherwise only the value input is shown and required. Enabled, Visible and
        /// Required always move together for each input.
        /// </summary>
        private void SetupRadioButtonControls(Ixritra.GX.Controls.RadioButtonControl defaultRadioButtonCtl, Ixritra.GX.Controls.RadioButtonControl radioButtonCtl, Ixritra.GX.Controls.FileEditControl fileEditCtl, Ixritra.GX.Controls.BaseEditControl valueCtl)
        {
            bool bFileChecked = radioButtonCtl.Checked;
            bool bValueChecked = !defaultRadioButtonCtl.Checked && !bFileChecked;
            fileEditCtl.Enabled = bFileChecked;
            fileEditCtl.Visible = bFileChecked;
            fileEditCtl.Required = bFileChecked;
            valueCtl.Enabled = bValueChecked;
            valueCtl.Visible = bValueChecked;
            valueCtl.Required = bValueChecked;
        }

        /// <summary>
        /// Refreshes all four RES V5 groups at once, while each click handler below refreshes only
        /// its own group. The RES V5 tab has no conductivity group, unlike IP V5.
        /// </summary>
        private void Setup_RES_V5_Controls()
        {
            SetupMesh_RES_V5_Controls();
            SetupInitialModel_RES_V5_Controls();
            SetupReferenceConductivity_RES_V5_Controls();
            SetupAlphas_RES_V5_Controls();
        }
        /// <summary>
        /// The default, file and value buttons of each group all call the same refresh, because the
        /// result depends only on which button is checked, not on which one was clicked.
        /// </summary>
        private void meshDefaultRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_RES_V5_Controls();
        }

        private void meshFileRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_RES_V5_Controls();
        }

        private void meshValueRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_RES_V5_Controls();
        }
        private void SetupMesh_RES_V5_Controls()
        {
            SetupRadioButtonControls(meshDefaultRadioButton_RES_V5, meshFileRadioButton_RES_V5, meshFile_RES_V5, meshValue_RES_V5);
        }


        private void initialModelDefaultRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_RES_V5_Controls();
        }

        private void initialModelFileRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_RES_V5_Controls();
        }

        private void initialModelValueRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_RES_V5_Controls();
        }
        private void SetupInitialModel_RES_V5_Controls()
        {
            SetupRadioButtonControls(initialModelDefaultRadioButton_RES_V5, initialModelFileRadioButton_RES_V5, initialModelFile_RES_V5, initialModelValue_RES_V5);
        }

        private void referenceConductivityDefaultButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_RES_V5_Controls();
        }

        private void referenceConductivityFileRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_RES_V5_Controls();
        }

        private void referenceConductivityValueRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_RES_V5_Controls();
        }
        private void SetupReferenceConductivity_RES_V5_Controls()
        {
            SetupRadioButtonControls(referenceConductivityDefaultRadioButton_RES_V5, referenceConductivityFileRadioButton_RES_V5, referenceConductivityFile_RES_V5, referenceConductivityValue_RES_V5);
            // The helper has just marked the value input Required when its option is chosen. This
            // override lets the reference conductivity value stay empty, while its visibility and
            // enabled state still follow the radio buttons.
            referenceConductivityValue_RES_V5.Required = false;
        }

        private void alphasDefaultRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_RES_V5_Controls();
        }

        private void alphasFileRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_RES_V5_Controls();
        }

        private void alphasValuesRadioButton_RES_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_RES_V5_Controls();
        }
        private void SetupAlphas_RES_V5_Controls()
        {
            SetupRadioButtonControls(alphasDefaultRadioButton_RES_V5, alphasFileRadioButton_RES_V5, alphasFile_RES_V5, alphasValue_RES_V5);
        }


        /// <summary>
        /// Refreshes all five IP V5 groups, the four that RES V5 also has plus the conductivity
        /// group.
        /// </summary>
        private void Setup_IP_V5_Controls()
        {
            SetupConductivity_IP_V5_Controls();
            SetupMesh_IP_V5_Controls();
            SetupInitialModel_IP_V5_Controls();
            SetupReferenceConductivity_IP_V5_Controls();
            SetupAlphas_IP_V5_Controls();
        }

        private void conductivityDefaultRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupConductivity_IP_V5_Controls();
        }

        private void conductivityFileRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupConductivity_IP_V5_Controls();
        }

        private void conductivityValueRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupConductivity_IP_V5_Controls();
        }
        private void SetupConductivity_IP_V5_Controls()
        {
            SetupRadioButtonControls(conductivityDefaultRadioButton_IP_V5, conductivityFileRadioButton_IP_V5, conductivityFile_IP_V5, conductivityValue_IP_V5);
        }

        private void meshDefaultRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_IP_V5_Controls();
        }

        private void meshFileRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_IP_V5_Controls();
        }

        private void meshValueRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupMesh_IP_V5_Controls();
        }
        private void SetupMesh_IP_V5_Controls()
        {
            SetupRadioButtonControls(meshDefaultRadioButton_IP_V5, meshFileRadioButton_IP_V5, meshFile_IP_V5, meshValue_IP_V5);
        }


        private void initialModelDefaultRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_IP_V5_Controls();
        }

        private void initialModelFileRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_IP_V5_Controls();
        }

        private void initialModelValueRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupInitialModel_IP_V5_Controls();
        }
        private void SetupInitialModel_IP_V5_Controls()
        {
            SetupRadioButtonControls(initialModelDefaultRadioButton_IP_V5, initialModelFileRadioButton_IP_V5, initialModelFile_IP_V5, initialModelValue_IP_V5);
        }

        private void referenceConductivityDefaultRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_IP_V5_Controls();
        }

        private void referenceConductivityFileRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_IP_V5_Controls();
        }

        private void referenceConductivityValueRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupReferenceConductivity_IP_V5_Controls();
        }
        private void SetupReferenceConductivity_IP_V5_Controls()
        {
            SetupRadioButtonControls(referenceConductivityDefaultRadioButton_IP_V5, referenceConductivityFileRadioButton_IP_V5, referenceConductivityFile_IP_V5, referenceConductivityValue_IP_V5);
            // As on the RES V5 tab, the reference conductivity value is shown when chosen but is
            // never required.
            referenceConductivityValue_IP_V5.Required = false;
        }

        private void alphasDefaultRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_IP_V5_Controls();
        }

        private void alphasFileRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_IP_V5_Controls();
        }

        private void alphasValuesRadioButton_IP_V5_Click(object sender, System.EventArgs e)
        {
            SetupAlphas_IP_V5_Controls();
        }
        private void SetupAlphas_IP_V5_Controls()
        {
            SetupRadioButtonControls(alphasDefaultRadioButton_IP_V5, alphasFileRadioButton_IP_V5, alphasFile_IP_V5, alphasValue_IP_V5);
        }

        /// <summary>
        /// The V5 values are copied into the V3 controls before the tabs are swapped, so the pages
        /// that become visible show what the user last edited.
        /// </summary>
        private void version3_Click(object sender, System.EventArgs e)
        {
            CopyV5toV3();
            SetupTabs();
        }

        /// <summary>
        /// This is the mirror of version3_Click: the V3 values are copied into V5 before the V5
        /// pages replace the V3 ones.
        /// </summary>
        private void version5_Click(object sender, System.EventArgs e)
        {
            CopyV3toV5();
            SetupTabs();
        }
        /// <summary>
        /// All four tab titles are reset through _n on each call. Both the RES and IP pages of
        /// either version live in m_TabRES. The other version's pages are removed first, and then
        /// the chosen version's pages are added at the end, RES before IP. The Contains checks make
        /// repeated calls harmless, so a page is never added twice or removed when it is absent.
        /// </summary>
        private void SetupTabs()
        {
            tabPageRES_V3.Text = Ixritra.GX.Controls.Helpers.TranslateForm._n("RES");
            tabPageRES_V5.Text = Ixritra.GX.Controls.Helpers.TranslateForm._n("RES");
            tabPageIP_V3.Text = Ixritra.GX.Controls.Helpers.TranslateForm._n("IP");
            tabPageIP_V5.Text = Ixritra.GX.Controls.Helpers.TranslateForm._n("IP");
            if (version3.Checked)
            {
                // The V5 pages come out so that only V3 pages remain visible while version3 is
                // checked.
                if (m_TabRES.TabPages.Contains(tabPageRES_V5))
                {
                    m_TabRES.TabPages.Remove(tabPageRES_V5);
                }
                if (m_TabRES.TabPages.Contains(tabPageIP_V5))
                {
                    m_TabRES.TabPages.Remove(tabPageIP_V5);
                }
                if (!m_TabRES.TabPages.Contains(tabPageRES_V3))
                {
                    m_TabRES.TabPages.Add(tabPageRES_V3);
                }
                if (!m_TabRES.TabPages.Contains(tabPageIP_V3))
                {
                    m_TabRES.TabPages.Add(tabPageIP_V3);
                }
            }
            else
            {
                // Any state other than version3 checked is treated as V5, so here the V3 pages are
                // dropped and the V5 pages are added.
                if (m_TabRES.TabPages.Contains(tabPageRES_V3))
                {
                    m_TabRES.TabPages.Remove(tabPageRES_V3);
                }
                if (m_TabRES.TabPages.Contains(tabPageIP_V3))
                {
                    m_TabRES.TabPages.Remove(tabPageIP_V3);
                }
                if (!m_TabRES.TabPages.Contains(tabPageRES_V5))
                {
                    m_TabRES.TabPages.Add(tabPageRES_V5);
                }
                if (!m_TabRES.TabPages.Contains(tabPageIP_V5))
                {
                    m_TabRES.TabPages.Add(tabPageIP_V5);
                }
            }
        }


        /// <summary>
        /// Only fields that both versions share are copied: iterations, chi factor, mesh, initial
        /// model, alphas, weight file and error channel for both RES and IP. V3 controls without a
        /// counterpart here, such as iterationRestart, referenceConductivity_RES_V3 and
        /// conductivityFile_IP_V3, are left untouched, and so are the V5 radio-button choices.
        /// </summary>
        private void CopyV3toV5()
        {
            iterations_RES_V5.SetValue(iterations_RES_V3.iGetValue());
            chiFactor_RES_V5.SetValue(chiFactor_RES_V3.dGetValue());
            meshFile_RES_V5.SetFilePath(meshFile_RES_V3.strFilePath());
            initialModelFile_RES_V5.SetFilePath(initialModelFile_RES_V3.strFilePath());
            alphasValue_RES_V5.SetValue(alphasValue_RES_V3.strGetValue());
            weightFile_RES_V5.SetFilePath(weightFile_RES_V3.strFilePath());
            errorChannel_RES_V5.SetValue(errorChannel_RES_V3.strGetValue());

            iterations_IP_V5.SetValue(iterations_IP_V3.iGetValue());
            chiFactor_IP_V5.SetValue(chiFactor_IP_V3.dGetValue());
            meshFile_IP_V5.SetFilePath(meshFile_IP_V3.strFilePath());
            initialModelFile_IP_V5.SetFilePath(initialModelFile_IP_V3.strFilePath());
            // The V3 IP reference model file maps to the V5 IP reference conductivity file, since
            // the two versions name the same input differently.
            referenceConductivityFile_IP_V5.SetFilePath(referenceModelFile_IP_V3.strFilePath());

            alphasValue_IP_V5.SetValue(alphasValue_IP_V3.strGetValue());
            weightFile_IP_V5.SetFilePath(weightFile_IP_V3.strFilePath());
            errorChannel_IP_V5.SetValue(errorChannel_IP_V3.strGetValue());
        }

        /// <summary>
        /// This is the exact inverse of CopyV3toV5 over the same field pairs. A round trip V3→V5→V3
        /// therefore leaves the shared fields unchanged.
        /// </summary>
        private void CopyV5toV3()
        {
            iterations_RES_V3.SetValue(iterations_RES_V5.iGetValue());
            chiFactor_RES_V3.SetValue(chiFactor_RES_V5.dGetValue());
            meshFile_RES_V3.SetFilePath(meshFile_RES_V5.strFilePath());
            initialModelFile_RES_V3.SetFilePath(initialModelFile_RES_V5.strFilePath());
            alphasValue_RES_V3.SetValue(alphasValue_RES_V5.strGetValue());
            weightFile_RES_V3.SetFilePath(weightFile_RES_V5.strFilePath());
            errorChannel_RES_V3.SetValue(errorChannel_RES_V5.strGetValue());

            iterations_IP_V3.SetValue(iterations_IP_V5.iGetValue());
            chiFactor_IP_V3.SetValue(chiFactor_IP_V5.dGetValue());
            meshFile_IP_V3.SetFilePath(meshFile_IP_V5.strFilePath());
            initialModelFile_IP_V3.SetFilePath(initialModelFile_IP_V5.strFilePath());
            // This is the reverse of the reference-file mapping, from the V5 conductivity file
            // back to the V3 reference model file.
            referenceModelFile_IP_V3.SetFilePath(referenceConductivityFile_IP_V5.strFilePath());

            alphasValue_IP_V3.SetValue(alphasValue_IP_V5.strGetValue());
            weightFile_IP_V3.SetFilePath(weightFile_IP_V5.strFilePath());
            errorChannel_IP_V3.SetValue(errorChannel_IP_V5.strGetValue());
        }


        /// <summary>
        /// Each Set*ToINI helper writes one control's current value under the given key in the
        /// ini.GroupName section. Only the control type and the read accessor differ between them.
        /// </summary>
        private void SetIntToINI(string parameter, Ixritra.GX.Controls.EditIntControl ctl)
        {
            GeoEngine.Core.GXNet.CSYS.SetInt(ini.GroupName, parameter, ctl.iGetValue());
        }
        private void SetRealToINI(string parameter, Ixritra.GX.Controls.EditRealControl ctl)
        {
            GeoEngine.Core.GXNet.CSYS.SetReal(ini.GroupName, parameter, ctl.dGetValue());
        }
        private void SetStringToINI(string parameter, Ixritra.GX.Controls.EditStringControl ctl)
        {
            GeoEngine.Core.GXNet.CSYS.SetString(ini.GroupName, parameter, ctl.strGetValue());
        }
        private void SetFileToINI(string parameter, Ixritra.GX.Controls.FileEditControl ctl)
        {
            GeoEngine.Core.GXNet.CSYS.SetString(ini.GroupName, parameter, ctl.strFilePath());
        }
        /// <summary>
        /// The channel is stored by its name through strGetName, and GetChannelFromINI restores it
        /// with SetName.
        /// </summary>
        private void SetChannelToINI(string parameter, Ixritra.GX.Controls.ComboBoxControl ctl)
        {
            GeoEngine.Core.GXNet.CSYS.SetString(ini.GroupName, parameter, ctl.strGetName());
        }
        /// <summary>
        /// The EnumValue of the first checked button is written, checking default, then file, then
        /// value. If no button is checked, nothing is written, and any earlier value for the key
        /// stays as it was.
        /// </summary>
        private void SetRadioButtonToINI(string parameter, Ixritra.GX.Controls.RadioButtonControl defaultCtl, Ixritra.GX.Controls.RadioButtonControl fileCtl, Ixritra.GX.Controls.RadioButtonControl valueCtl)
        {
            if (defaultCtl.Checked)
            {
                GeoEngine.Core.GXNet.CSYS.SetInt(ini.GroupName, parameter, defaultCtl.EnumValue);
            }
            else if (fileCtl.Checked)
            {
                GeoEngine.Core.GXNet.CSYS.SetInt(ini.GroupName, parameter, fileCtl.EnumValue);
            }
            else if (valueCtl.Checked)
            {
                GeoEngine.Core.GXNet.CSYS.SetInt(ini.GroupName, parameter, valueCtl.EnumValue);
            }
        }

        /// <summary>
        /// The stored integer is loaded into the control first, and then the control's value is
        /// compared with -2147483647. If the control reads back that number and a different default
        /// was passed, the default replaces it. Example: the key is read as -2147483647 and
        /// defaultValue is 30, so the control ends at 30. Without a defaultValue argument the
        /// control keeps -2147483647.
        /// </summary>
        private void GetIntFromINI(string parameter, Ixritra.GX.Controls.EditIntControl ctl, int defaultValue = -2147483647)
        {
            ctl.SetValue(GeoEngine.Core.GXNet.CSYS.iGetInt(ini.GroupName, parameter));
            // The check reads the control rather than the raw INI result, so the fallback relies
            // on the control returning the same integer it was given.
            if (ctl.iGetValue() == -2147483647 && defaultValue != -2147483647)
            {
                ctl.SetValue(defaultValue);
            }
        }
        /// <summary>
        /// This works the same way as GetIntFromINI, with -1e+32 as the compared value. Example:
        /// chi factor read as -1e+32 with default 1.0 leaves the control at 1.0. An exact double
        /// comparison is used.
        /// </summary>
        private void GetRealFromINI(string parameter, Ixritra.GX.Controls.EditRealControl ctl, double defaultValue = -1e+32)
        {
            ctl.SetValue(GeoEngine.Core.GXNet.CSYS.rGetReal(ini.GroupName, parameter));
            if (ctl.dGetValue() == -1e+32 && defaultValue != -1e+32)
            {
                ctl.SetValue(defaultValue);
            }
        }
        /// <summary>
        /// String fallbacks are applied before the control is set, unlike the int and real helpers.
        /// A null or empty read is replaced by defaultValue only when the default is itself
        /// non-empty, and the control is always set once.
        /// </summary>
        private void GetStringFromINI(string parameter, Ixritra.GX.Controls.EditStringControl ctl, string defaultValue = "")
        {
            string strValue = string.Empty;
            GeoEngine.Core.GXNet.CSYS.GtString(ini.GroupName, parameter, ref strValue);
            if (string.IsNullOrEmpty(strValue) && !string.IsNullOrEmpty(defaultValue))
            {
                strValue = defaultValue;
            }
            ctl.SetValue(strValue);
        }
        /// <summary>
        /// This follows the same rule as GetStringFromINI but sets a file path. Example: an empty
        /// IP_MESH_FILE with default dcinv2d.msh loads dcinv2d.msh into the control.
        /// </summary>
        private void GetFileFromINI(string parameter, Ixritra.GX.Controls.FileEditControl ctl, string defaultValue = "")
        {
            string strValue = string.Empty;
            GeoEngine.Core.GXNet.CSYS.GtString(ini.GroupName, parameter, ref strValue);
            if (string.IsNullOrEmpty(strValue) && !string.IsNullOrEmpty(defaultValue))
            {
                strValue = defaultValue;
            }
            ctl.SetFilePath(strValue); ;
        }
        private void GetChannelFromINI(string parameter, Ixritra.GX.Controls.ComboBoxControl ctl, string defaultValue = "")
        {
            string strValue = string.Empty;
            GeoEngine.Core.GXNet.CSYS.GtString(ini.GroupName, parameter, ref strValue);
            if (string.IsNullOrEmpty(strValue) && !string.IsNullOrEmpty(defaultValue))
            {
                strValue = defaultValue;
            }
            ctl.SetName(strValue);
        }
        /// <summary>
        /// The choice is resolved in two passes, first the stored integer and then defaultType,
        /// each matched against the EnumValue of the default, file and value buttons in that order.
        /// If two buttons share an EnumValue, the earlier one wins. Example: the stored value
        /// matches none of the buttons and defaultType equals fileCtl.EnumValue, so the file button
        /// is checked. If neither pass matches, the default button is checked, so a button is
        /// always set.
        /// </summary>
        private void GetRadioButtonFromINI(string parameter, Ixritra.GX.Controls.RadioButtonControl defaultCtl, Ixritra.GX.Controls.RadioButtonControl fileCtl, Ixritra.GX.Controls.RadioButtonControl valueCtl, int defaultType = 0)
        {
            int enumValue = GeoEngine.Core.GXNet.CSYS.iGetInt(ini.GroupName, parameter);
            if (enumValue == defaultCtl.EnumValue)
            {
                defaultCtl.Checked = true;
            }
            else if (enumValue == fileCtl.EnumValue)
            {
                fileCtl.Checked = true;
            }
            else if (enumValue == valueCtl.EnumValue)
            {
                valueCtl.Checked = true;
            }
            else if (defaultType == defaultCtl.EnumValue)
            {
                defaultCtl.Checked = true;
            }
            else if (defaultType == fileCtl.EnumValue)
            {
                fileCtl.Checked = true;
            }
            else if (defaultType == valueCtl.EnumValue)
            {
                valueCtl.Checked = true;
            }
            else
            {
                // Someone didn't set the default to be something good
                defaultCtl.Checked = true;
            }
        }

        /// <summary>
        /// Every V3 control is written, RES and IP alike, whatever the export type. Each key name
        /// goes through _n, and each value lands in the ini.GroupName section through the Set*ToINI
        /// helpers.
        /// </summary>
        private void SaveV3ToINI()
        {
            SetIntToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_NITER"), iterations_RES_V3);
            SetIntToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_IREST"), iterationRestart_RES_V3);
            SetRealToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_CHI_FACTOR"), chiFactor_RES_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_MESH_FILE"), meshFile_RES_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_INITIAL_MODEL_FILE"), initialModelFile_RES_V3);
            // The RES reference conductivity is a plain real value on V3, written without any
            // radio-button choice.
            SetRealToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_REFERENCE_CONDUCTIVITY"), referenceConductivity_RES_V3);
            SetStringToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_ALPHAS"), alphasValue_RES_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_WEIGHT_FILE"), weightFile_RES_V3);
            SetChannelToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("ERROR_CHAN_RES"), errorChannel_RES_V3);

            SetIntToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_NITER"), iterations_IP_V3);
            SetIntToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_IREST"), iterationRestart_IP_V3);
            SetRealToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_CHI_FACTOR"), chiFactor_IP_V3);
            // The IP conductivity file is saved here even though the version copy helpers never
            // carry it over to V5.
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_CONDUCTIVITY_FILE"), conductivityFile_IP_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_MESH_FILE"), meshFile_IP_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_INITIAL_MODEL_FILE"), initialModelFile_IP_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_REFERENCE_MODEL_FILE"), referenceModelFile_IP_V3);
            SetStringToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_ALPHAS"), alphasValue_IP_V3);
            SetFileToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_WEIGHT_FILE"), weightFile_IP_V3);
            SetChannelToINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("ERROR_CHAN_IP"), errorChannel_IP_V3);
        }
        /// <summary>
        /// This mirrors SaveV3ToINI key for key and applies the defaults: iterations 30, restart 0
        /// and chi factor 1.0. Keys loaded without a default keep whatever the control reads back,
        /// including the compared sentinel numbers.
        /// </summary>
        private void LoadV3FromINI()
        {
            // RES
            GetIntFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_NITER"), iterations_RES_V3, 30);
            GetIntFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_IREST"), iterationRestart_RES_V3, 0);
            GetRealFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_CHI_FACTOR"), chiFactor_RES_V3, 1.0);
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_MESH_FILE"), meshFile_RES_V3);
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_INITIAL_MODEL_FILE"), initialModelFile_RES_V3);
            // No default is passed, so a missing reference conductivity leaves the control at the
            // value that GetRealFromINI compares against.
            GetRealFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_REFERENCE_CONDUCTIVITY"), referenceConductivity_RES_V3);
            GetStringFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_ALPHAS"), alphasValue_RES_V3, Ixritra.GX.Controls.Helpers.TranslateForm._n(""));
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("RES_WEIGHT_FILE"), weightFile_RES_V3);
            GetChannelFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("ERROR_CHAN_RES"), errorChannel_RES_V3);

            // IP
            GetIntFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_NITER"), iterations_IP_V3, 30);
            GetIntFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_IREST"), iterationRestart_IP_V3, 0);
            GetRealFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_CHI_FACTOR"), chiFactor_IP_V3, 1.0);
            // Only the IP conductivity and mesh files get default file names, used when their keys
            // are empty. The other file keys stay empty when missing.
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_CONDUCTIVITY_FILE"), conductivityFile_IP_V3, Ixritra.GX.Controls.Helpers.TranslateForm._n("dcinv2d.con"));
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_MESH_FILE"), meshFile_IP_V3, Ixritra.GX.Controls.Helpers.TranslateForm._n("dcinv2d.msh"));
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_INITIAL_MODEL_FILE"), initialModelFile_IP_V3);
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_REFERENCE_MODEL_FILE"), referenceModelFile_IP_V3);
            GetStringFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_ALPHAS"), alphasValue_IP_V3, Ixritra.GX.Controls.Helpers.TranslateForm._n(""));
            GetFileFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("IP_WEIGHT_FILE"), weightFile_IP_V3);
            GetChannelFromINI(Ixritra.GX.Controls.Helpers.TranslateForm._n("ERROR_CHAN_IP"), errorChannel_IP_V3);
        }
    }
}
