using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Security.Principal;

using Ixritra.PELNELIA.Client.Library;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.Error;
using Ixritra.Managed;
using Ixritra.MetaDataEditor.Resources;
using Ixritra.MetaDataEditor.Mapping;

namespace Ixritra.MetaDataEditor
{
    public partial class EditMetadata : Form
    {
        string m_strXmlMetadata;
        XmlDocument m_oDocument;
        System.Windows.Forms.Cursor m_oCursor;
        bool        m_bCreate;
        string      m_bHelpFile;
        DataPackageAction m_oDataPackageActions;
        Role m_oRole;
        AllowedWorkflowsForRole m_oWorkflowsForRole;

        public EditMetadata(string strMetadataXml, bool bCreate, string strHelpFile)
        {
            //Get our current context.
            m_oCursor = System.Windows.Forms.Cursor.Current;
            //Look busy.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            InitializeComponent();
            //Store the incoming parameters.
            m_oDocument = new XmlDocument();
            m_strXmlMetadata = strMetadataXml;
            m_bCreate = bCreate;
            m_bHelpFile = strHelpFile;

            // True only when the editor's registered exe lives in this module's directory, meaning
            // it runs standalone rather than hosted. Any registry failure leaves it false and
            // falls back to the hosted setup.
            bool bBinRedirectSet = false;
            string strModuleDir = Context.ExeDirectory;
            try
            {
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Ixritra\\MetadataEditor");
                if (registryKey != null)
                {
                    string strRegPath = registryKey.GetValue("Exe") as string;
                    if (!string.IsNullOrEmpty(strRegPath))
                    {
                        // The third argument makes the comparison case-insensitive, so Windows
                        // paths that differ only in case still match.
                        if (string.Compare(Path.GetDirectoryName(strRegPath), strModuleDir, true) == 0)
                            bBinRedirectSet = true;
                    }
                }
            }
            catch { }

            //Hide and disable the submit buttons until the workflow has been setup
            //and we verify that the user can see the submit option.
            bSubmit.Visible = false;
            // Submit stays hidden and disabled unless the standalone branch below finds the role
            // can submit. Load and Save enable it only after validation passes.
            bSubmit.Enabled = false;

            //If the BinRedirectors match the current working directory, then
            //setup for the metadata editor otherwise assume gx
            if (bBinRedirectSet)
            {
                // In standalone mode the file filters are rooted at the module directory itself.
                // The hosted branch below uses its parent directory instead.
                Ixritra.Engine.Core.SWIG.ISys.SetBinRedirect(strModuleDir);
                //Set the security filters
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.MAP, strModuleDir);
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.DB, strModuleDir);
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.TEMP, System.IO.Path.GetTempPath());

                //Handle workflow and datapackages if not in read-only mode.
                m_oDataPackageActions = new DataPackageAction(this);
                m_oDataPackageActions.UpdateDataPackageStatus += new UpdateDataPackageStatusHandler(UpdateDataPackage);
                m_oRole = new Role();
                m_oRole.Setup(MetadataEditorApplication.MetadataWorkflows);
                m_oWorkflowsForRole = new AllowedWorkflowsForRole(MetadataEditorApplication.MetadataWorkflows, m_oRole);
                m_oWorkflowsForRole.ConfigureAllowedWorkflows();
                // The audit log is only loaded when workflows are configured, because only the
                // submit path needs it.
                AuditLog.Instance.bLoad(Path.Combine(MetadataEditorApplication.EtcDir, "auditLog.xml"));
                if (m_oWorkflowsForRole.CanSubmit)
                {
                    bSubmit.Visible = true;
                }
            }
            else
            {
                //Need to set up file access filters based on possibility of running the metadata editor within GX.
                strModuleDir = Path.GetDirectoryName(strModuleDir);
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.MAP, strModuleDir);
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.DB, strModuleDir);
                Ixritra.Engine.Core.SWIG.ISys.SetFilter(GS_PATH.TEMP, System.IO.Path.GetTempPath());
            }

            //Makes sure the class has been created by the constructor.
            MetadataMapping.Instance.bLoad(Path.Combine(MetadataEditorApplication.EtcDir, "MetadataMapping.xml"));

            //This took care of the catalog dependency issues for PageCoordinates
            Context.MainForm = this;
            // Must run after MainForm is set, because the page coordinate support depends on the
            // catalog being bound to this form.
            Context.InitESRI();
        }
        private void EditMetadata_Load(object sender, EventArgs e)
        {
            //Load the metadata file into the area.
            if (File.Exists(m_strXmlMetadata))
            {
                // If the file does not exist yet, the empty document is opened, so create mode
                // starts from a blank form.
                m_oDocument.Load(m_strXmlMetadata);
            }
            if (m_bCreate)
            {
                pwMetadata.Open(m_oDocument, true, false);
                pwMetadata.SelectFirstPage();
            }
            else
            {
                //Turn off the Save button.
                pwMetadata.Open(m_oDocument, false, false);
                pwMetadata.SelectFirstPage();
                // An existing file starts out unchanged, so Save is off and Submit depends only on
                // whether the loaded content validates.
                bSave.Enabled = false;
                if (pwMetadata.bValidate(false))
                {
                    //Enable the Submit button, if we are *NOT* running the Create Metadata utility.
                    bSubmit.Enabled = true;
                }
            }
            //Set cursor back to what it was.
            System.Windows.Forms.Cursor.Current = m_oCursor;
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            //Load the metadata.
            XmlDocument oDocument = new XmlDocument();
            // The save starts again from the file on disk, and the wizard then writes its pages
            // into it, so content the wizard does not manage is kept.
            MetaDataTasks.LoadMetadataWithClear(oDocument, m_strXmlMetadata);

            //Make sure clients populated the metadata
            if (pwMetadata.bSave(oDocument))
            {
                //Make sure directory exists.
                if (Directory.Exists(Path.GetDirectoryName(m_strXmlMetadata)))
                {
                    //Save to file.
                    try
                    {
                        // Submit is re-enabled only after a successful write and validation, so
                        // the submitted file always matches what was validated.
                        oDocument.Save(m_strXmlMetadata);
                        //Turn off the Save button.
                        bSave.Enabled = false;
                        if (pwMetadata.bValidate(false))
                        {
                            //Enable the Submit button, if we are *NOT* running the CreateMetadataEntry utility.
                            bSubmit.Enabled = true;
                        }
                    }
                    catch (Exception oError)
                    {
                        MessageBox.Show(this, String.Format("The following error occurred while attempt to save the file:  \"{0}\"", oError.Message), "Edit Metadata",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, String.Format("The directory \"{0}\" does not exist.", Path.GetDirectoryName(m_strXmlMetadata)), "Edit Metadata",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A missing target directory ends the whole application rather than just
                    // showing the error.
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Any edit requires a new save and validation before Submit can be used again.
        /// </summary>
        private void pwMetadata_MarkAsDirty(object sender, EventArgs e)
        {
            bSave.Enabled = true;
            bSubmit.Enabled = false;
        }

        private void pwMetadata_Extents_Retrieve(object sender, ExtentsRetrieveArgs e)
        {
            string strFileName = string.Empty;
            //Check which path we are taking.
            if (e.IsDataPackage)
            {
                //Assume the metadata file will live next to the data
                strFileName = Path.GetFileNameWithoutExtension(m_strXmlMetadata);
                // FTP paths are joined with '/' on the metadata file's directory. Local paths use the
                // metadata file's directory. For example, C:\d\roads.xml gives C:\d\roads.
                if (FTPUtil.FTP.PathIsFTP(m_strXmlMetadata))
                {
                    strFileName = m_strXmlMetadata.Substring(0, m_strXmlMetadata.LastIndexOfAny(new char[] { '/', '\\' })) + '/' + strFileName;
                }
                else
                {
                    strFileName = Path.Combine(Path.GetDirectoryName(m_strXmlMetadata), strFileName);
                }
            }
            else
            {
                OpenFileWrapper oFileName = new OpenFileWrapper();
                oFileName.Title = "Select File to Copy Coordinate System From";
                oFileName.CheckFileExists = true;
                oFileName.CheckPathExists = true;
                oFileName.Filter = MetaDataEditor.BuildFileList(true);
                oFileName.RestoreDirectory = true;
                if (oFileName.ShowDialog() == DialogResult.OK)
                {
                    strFileName = oFileName.FileName;
                }
                else
                {
                    // A cancelled dialog reports failure back to the wizard and skips the extent
                    // lookup.
                    e.RetCode = false;
                }
            }
            if (e.RetCode)
            {
                Utils.GetExtents(strFileName, e);
            }
        }

        private void pwMetadata_DatasetType_Retrieve(object sender, DatasetTypeArgs e)
        {
            //Determine the name of the data.
            string strFileName = Path.GetFileNameWithoutExtension(m_strXmlMetadata);
            //Remove the .def, or .gdb
            strFileName = Path.Combine(Path.GetDirectoryName(m_strXmlMetadata), strFileName);
            Utils.GetDatasetType(strFileName, e);
        }

        private void pwMetadata_Text_Translate(object sender, TextTranslateArgs e)
        {
            Utils.TranslateText(CreateDataPackage(), e);
        }

        private void EditMetadata_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult ret = DialogResult.No;
            //Has the metadata changed?
            if (bSave.Enabled)
            {
                //Build an accurate file name.
                string filename = Path.GetFileNameWithoutExtension(m_strXmlMetadata);
                ret = MessageBox.Show(this, string.Format("The metadata for \"{0}\" has changed.\n\nDo you want to save the changes?", filename),
                                                            "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            }

            if (ret == DialogResult.Yes)
            {
                //Save before exiting.
                bSave_Click(this, new EventArgs());
            }
            else if (ret == DialogResult.Cancel)
            {
                //Abort close operation.
                e.Cancel = true;
            }
        }

        private void EditMetadata_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Make sure the page wizard controls get disposed of.
            pwMetadata.Dispose();
            //Close and clean up ESRI
            Context.Instance.Dispose();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EditMetadata_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            //Showtopic.
            if (!string.IsNullOrEmpty(m_bHelpFile))
            {
                string showHelpError = string.Empty;
                if (!Ixritra.Managed.Help.DisplayMadCapHelpTopicReturnTrueIfSuccessful(m_bHelpFile, "IXRITRA_GX_METADATA_EDIT", ref showHelpError))
                {
                    MessageBox.Show(showHelpError, "Error Opening Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void EditMetadata_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            //Showtopic.
            if (!string.IsNullOrEmpty(m_bHelpFile))
            {
                string showHelpError = string.Empty;
                if (!Ixritra.Managed.Help.DisplayMadCapHelpTopicReturnTrueIfSuccessful(m_bHelpFile, "IXRITRA_GX_METADATA_EDIT", ref showHelpError))
                {
                    MessageBox.Show(showHelpError, "Error Opening Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only reachable in the standalone path, where m_oWorkflowsForRole and
        /// m_oDataPackageActions are created; elsewhere bSubmit stays hidden and disabled, so this
        /// handler never runs with those fields null.
        /// </summary>
        private void bSubmit_Click(object sender, EventArgs e)
        {
            DataPackage oDataPackage = CreateDataPackage();
            if (m_oWorkflowsForRole.HasSingleWorkflow)
            {
                // With a single allowed workflow it is used directly; otherwise the user picks
                // one, and cancelling aborts the submit.
                oDataPackage.WorkflowPath = new ExecuteWorkflow(m_oWorkflowsForRole.SingleWorkflow);
            }
            else
            {
                SelectWorkflow frmSelectWorkflow = new SelectWorkflow(m_oWorkflowsForRole, 0);
                if (frmSelectWorkflow.ShowDialog() == DialogResult.OK)
                {
                    oDataPackage.WorkflowPath = frmSelectWorkflow.WorkflowPath;
                }
                else
                {
                    return;
                }
            }

            if (m_oDataPackageActions.bSubmit(oDataPackage))
            {
                // The form closes only after a successful submit. Any failure leaves it open.
                Close();
            }
        }

        private DataPackage CreateDataPackage()
        {
            //Determine the name of the data.
            string strFileName = Path.GetFileNameWithoutExtension(m_strXmlMetadata);
            //Remove the .def, or .gdb
            strFileName = Path.Combine(Path.GetDirectoryName(m_strXmlMetadata), strFileName);

            // The package is named by the data path, the metadata path minus its last extension,
            // like the dataset type lookup.
            DataPackage oDataPackage = new DataPackage(strFileName);

            return oDataPackage;
        }

        /// <summary>
        /// Handler for DataPackageAction status changes. It moves the package one workflow step
        /// forward and, for a submit, adds it to the destination list before removing it from the
        /// source list. If the add fails, status and workflow step are rolled back and
        /// UpdateDataPackageStatusException is thrown to the caller.
        /// </summary>
        private void UpdateDataPackage(object sender, UpdateDataPackageStatusArgs e)
        {
            DataPackage.PackageStatus eOldStatus = e.Package.Status;
            bool bRetCode = true;
            // Stays null when the current step has no source folder; the removal below is then
            // skipped.
            DataPackageList oSrcList = null;
            if (!string.IsNullOrWhiteSpace(e.Package.WorkflowPath.Current.SrcFolder))
            {
                oSrcList = new DataPackageList(e.Package.WorkflowPath.Current.SrcFolder);
            }
            // The source and destination lists are read from the current step before MoveNext, so
            // they describe the step being left, not the one being entered.
            DataPackageList oDstList = new DataPackageList(e.Package.WorkflowPath.Current.DestFolder);

            //Update the package.
            e.Package.Status = e.Status;
            //Increase our workflow, but do not move into generation.
            e.Package.WorkflowPath.MoveNext();
            //Store the changes.
            switch (e.Status)
            {
                case DataPackage.PackageStatus.Submitted:
                    WindowsIdentity oCurrentUser = WindowsIdentity.GetCurrent();
                    e.Package.User = oCurrentUser.Name;
                    e.Package.SubmitDate = System.DateTime.Now;
                    bRetCode = oDstList.bAdd(e.Package);
                    break;
            };
            // Removal from the source list only happens after a successful add, so a failed add
            // never drops the package from both lists. A failed removal is only logged and does
            // not roll back.
            if (bRetCode)
            {
                switch (eOldStatus)
                {
                    case DataPackage.PackageStatus.Submitted:
                        //Remove the package from the outbox list.
                        if (oSrcList != null && !oSrcList.bRemove(e.Package))
                        {
                            Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.SUBMIT_QUEUE_REMOVAL_ERROR, e.Package.Name);
                        }
                        break;
                }
            }
            // Only statuses that fail the add reach here; other statuses leave bRetCode true and
            // keep the advanced step.
            if (!bRetCode)
            {
                //Restore the prior values.
                e.Package.Status = eOldStatus;
                // Undoes the MoveNext above so the package is left on the step it started from.
                e.Package.WorkflowPath.MovePrevious();
                throw new UpdateDataPackageStatusException();
            }
        }
        public void DisplayErrorMsg(string strCaption)
        {
            // A null or empty caption falls back to the default error title.
            if (strCaption == null || strCaption.Length == 0)
            {
                strCaption = Questions.ERROR_MESSAGE_BOX_TITLE;
            }
            // Each queued error gets its own message box, shown one after another.
            if (Ixritra.PELNELIA.Client.Library.Error.Error.Count > 0)
            {
                IList<Ixritra.PELNELIA.Client.Library.Error.Error.ErrorEntry> errors = Ixritra.PELNELIA.Client.Library.Error.Error.GetErrors();
                foreach (Ixritra.PELNELIA.Client.Library.Error.Error.ErrorEntry oEntry in errors)
                {
                    MessageBox.Show(this, oEntry.strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
