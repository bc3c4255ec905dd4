using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Ixritra.PELNELIA.Client.Library.Error;
using FTPUtil;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// One entry of the shared register: a single dataset with its status, the submitter, the
    /// reject details and an optional workflow position. Prepare() stages files and renames the
    /// dataset. Cleanup() deletes the staged files and keeps the rename; Revert() deletes them and
    /// undoes it.
    /// </summary>
    public class DataPackage
    {
        #region Constants

        private const string XML_TAG = "data_package";
        private const string XML_TAG_SINGLE_DATASET = "singleDataset";

        private const string XML_TAG_NEW = "new";
        private const string XML_TAG_SUBMITTED = "submitted";
        private const string XML_TAG_REJECTED = "rejected";
        private const string XML_TAG_WORKFLOW = "workflow";

        private const string XML_ATTR_USER = "user";
        private const string XML_ATTR_DATE = "date";
        private const string XML_ATTR_SERVER_PATH = "serverPath";
        private const string XML_ATTR_CLIENT_PATH = "clientPath";
        private const string XML_ATTR_DATESET = "dataset";
        private const string XML_ATTR_REJECTED_USER = "rejectedUser";
        private const string XML_ATTR_REJECTED_DATE = "rejectedDate";
        private const string XML_ATTR_REJECTED_REASON = "rejectedReason";
        #endregion

        #region Enumerated types

        /// <summary>
        /// Specifies the processing status of a given data package. 
        /// An mxd file will be submitted as a layer (lyr) file so the dataset
        /// name in the data package can differ from the actual dataset name.
        /// Only the layer (lyr) file for mxd's will be submitted, so the type
        /// of file can also differ between a data package's dataset name and 
        /// the name of the file in the submission directory.
        /// </summary>
        public enum PackageStatus { New = 0, Submitted = 1, Rejected = 2, NotSubmitted = New };

        #endregion

        #region Public properties

        public PackageStatus Status
        {
            get { return m_eStatus; }
            set { m_eStatus = value; }
        }
        public string User
        {
            get { return m_strUser; }
            set { m_strUser = value; }
        }
        public DateTime SubmitDate
        {
            get { return m_oSubmitDate; }
            set { m_oSubmitDate = value; }
        }

        public string DatasetName { get { return m_strDatasetName; } }
        public string OldDatasetName { get { return m_strOldDatasetName; } }
        /// <summary>
        /// This is the key in the register's sorted list. A package at C:\maps holding roads.mxd
        /// gets the key "C:\maps\roads.mxd". The key changes when Prepare() renames the dataset.
        /// </summary>
        public string Key { get { return m_strClientPath + "\\" + m_strDatasetName; } }
        /// <summary>
        /// This uses the name from before the last Prepare(), so the register entry can still be
        /// found while the dataset is renamed to its staged zip name.
        /// </summary>
        public string RemoveKey { get { return m_strClientPath + "\\" + m_strOldDatasetName; } }
        public string Name { get { return m_strDatasetName; } }
        public string Filename
        {
            get
            {
                string strFilename = string.Empty;

                // The metadata file is the dataset name plus ".xml", so "roads.mxd" gives
                // "roads.mxd.xml". Changing the dataset name changes this too.
                strFilename = string.Format("{0}.xml", DatasetName);

                return strFilename;
            }
        }
        public string ClientFilename { get { return Path.Combine(m_strClientPath, this.Filename); } }
        public string ServerPath
        {
            get { return m_strServerPath; }
            set { m_strServerPath = value; }
        }
        public bool Dirty
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }

        public string RejectedUser
        {
            get { return m_strRejectedUser; }
            set { m_strRejectedUser = value; }
        }
        public DateTime RejectedDate
        {
            get { return m_oRejectedDate; }
            set { m_oRejectedDate = value; }
        }
        public string RejectedReason
        {
            get { return m_strRejectedReason; }
            set { m_strRejectedReason = value; }
        }

        public string AuditRevisedBy
        {
            get { return m_strAuditRevisedBy; }
            set { m_strAuditRevisedBy = value; }
        }
        public DateTime AuditRevisionDate
        {
            get { return m_dtAuditRevisionDate; }
            set { m_dtAuditRevisionDate = value; }
        }
        public string AuditNotes
        {
            get { return m_strAuditNotes; }
            set { m_strAuditNotes = value; }
        }

        public ExecuteWorkflow WorkflowPath
        {
            get;
            set;
        }

        #endregion

        #region Private/Protected members

        protected PackageStatus m_eStatus;
        protected string m_strUser;
        protected DateTime m_oSubmitDate;
        protected string m_strServerPath;
        protected string m_strClientPath;
        protected string m_strDatasetName;
        protected bool m_bDirty;

        protected string m_strRejectedUser = string.Empty;
        /// <summary>
        /// A rejected entry that has no rejectedDate attribute keeps this construction time as its
        /// date, and Save() then writes that time out.
        /// </summary>
        protected DateTime m_oRejectedDate = DateTime.Now;
        protected string m_strRejectedReason = string.Empty;

        protected string m_strAuditRevisedBy = string.Empty;
        protected DateTime m_dtAuditRevisionDate = DateTime.Now;
        protected string m_strAuditNotes = string.Empty;

        private string m_strOldDatasetName;
        private List<string> m_oCleanupFileList = new List<string>();
        private List<string> m_oRevertFileList = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Construct the data package object based on the name given
        /// </summary>
        /// <param name="strName">the path and name of the submission file</param>
        public DataPackage(string strName)
        {
            // If the path has no directory part, the client path is empty and Key begins with a
            // backslash.
            m_strClientPath = Path.GetDirectoryName(strName);
            m_strDatasetName = Path.GetFileName(strName);
            // The old name starts out equal to the current one, so RemoveKey matches Key until
            // Prepare() renames the dataset.
            m_strOldDatasetName = m_strDatasetName;
        }

        /// <summary>
        /// Private constructor used by Parse()
        /// </summary>
        private DataPackage() { }

        #endregion

        #region Public static parse function

        /// <summary>
        /// Convert an XML node into an object instance
        /// </summary>
        /// <param name="oNode"></param>
        /// <returns></returns>
        public static DataPackage Parse(XmlNode oNode)
        {
            // Despite the name, true here means parsing succeeded. A bad date sets it to false,
            // and Parse() then returns null.
            bool bError = true;
            DataPackage oDataPackage = null;
            XmlNode oAttributeNode;
            XmlNode oFirstNode;
            XmlNode oSecondNode;
            XmlNode oThirdNode = null;

            // create a new object instance
            oDataPackage = new DataPackage();

            // set the client path
            oAttributeNode = oNode.Attributes.GetNamedItem(XML_ATTR_CLIENT_PATH);
            // clientPath, the child elements and the status attributes are all read without null
            // checks. A missing one throws, and bRead() reports it as a read exception.
            oDataPackage.m_strClientPath = oAttributeNode.Value;

            // get the dataset name and the package status node
            oFirstNode = oNode.ChildNodes[0];   // dataset name
            // The order of the children matters: dataset first, then status, then an optional
            // workflow. Save() writes them in the same order.
            oSecondNode = oNode.ChildNodes[1];  // package status
if (oNode.ChildNodes.Count > 2) oThirdNode = oNode.ChildNodes[2];   // optional workflow name

            switch (oFirstNode.Name)
            {
                case XML_TAG_SINGLE_DATASET:
                    oAttributeNode = oFirstNode.Attributes.GetNamedItem(XML_ATTR_DATESET);
                    oDataPackage.m_strDatasetName = oAttributeNode.Value;
                    oDataPackage.m_strOldDatasetName = oAttributeNode.Value;
                    break;
            }

            // set the package status
            oDataPackage.Status = (PackageStatus)Enum.Parse(oDataPackage.Status.GetType(), oSecondNode.Name, true);
            switch (oSecondNode.Name)
            {
                case XML_TAG_NEW:
                    // nothing else to do here
                    break;

                case XML_TAG_SUBMITTED:
                    // intentional fall-through

                case XML_TAG_REJECTED:
                    // get the user name
                    oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_USER);
                    oDataPackage.m_strUser = oAttributeNode.Value;

                    // get the submit date
                    oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_DATE);
                    // The date is written with the "s" format in Save(). Any other format that
                    // TryParse accepts is still read here.
                    if (!DateTime.TryParse(oAttributeNode.Value, out oDataPackage.m_oSubmitDate))
                    {
                        bError = false;
                        Error.Write(Resources.errorMessages.INVALID_DATA_PACKAGE_DATE, oAttributeNode.Value);
                    }

                    // get the server path
                    oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_SERVER_PATH);
                    oDataPackage.m_strServerPath = oAttributeNode.Value;

                    // get the values for rejected attributes
                    if (oSecondNode.Name == XML_TAG_REJECTED)
                    {
                        // get the user who initially rejected the data package
                        oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_REJECTED_USER);
                        // The three reject attributes may be absent, so entries written without
                        // them still parse and keep their default values.
                        if (oAttributeNode != null) oDataPackage.m_strRejectedUser = oAttributeNode.Value;

                        // get the date on which the data package was rejected
                        oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_REJECTED_DATE);
                        if (oAttributeNode != null && !DateTime.TryParse(oAttributeNode.Value, out oDataPackage.m_oRejectedDate))
                        {
                            bError = false;
                            Error.Write(Resources.errorMessages.INVALID_DATA_PACKAGE_DATE, oAttributeNode.Value);
                        }

                        // get the reason on which the data package was rejected
                        oAttributeNode = oSecondNode.Attributes.GetNamedItem(XML_ATTR_REJECTED_REASON);
                        if (oAttributeNode != null) oDataPackage.m_strRejectedReason = oAttributeNode.Value;
                    }
                    break;
            }

            if (oThirdNode != null)
            {
                // The workflow is resolved against the application-wide set of workflows, so those
                // must be loaded before any register is read.
                oDataPackage.WorkflowPath = ExecuteWorkflow.Parse(oThirdNode, MetadataEditorApplication.MetadataWorkflows);
            }

            if (bError)
                return oDataPackage;
            else
                return null;
        }

        #endregion

        #region Public Save function

        /// <summary>
        /// Save the data package object to XML
        /// </summary>
        /// <param name="oParent">the parent node of the data package xml entry</param>
        public void Save(XmlNode oParent)
        {
            XmlElement oNode;
            XmlElement oNodeChild = null;
            XmlElement oStatusNode = null;
            XmlElement oWorkflowNode = null;
            XmlAttribute oAttribute;

            // create the new node
            oNode = oParent.OwnerDocument.CreateElement(XML_TAG);

            // add an attribute identifying the client path of the package
            oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_CLIENT_PATH);
            oAttribute.Value = m_strClientPath;
            oNode.Attributes.Append(oAttribute);

            // add the child node with the dataset name attribute
            oNodeChild = oParent.OwnerDocument.CreateElement(XML_TAG_SINGLE_DATASET);
            oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_DATESET);
            oAttribute.Value = m_strDatasetName;
            oNodeChild.Attributes.Append(oAttribute);
            oNode.AppendChild(oNodeChild);

            // add the status node and attributes
            switch (m_eStatus)
            {
                case PackageStatus.New:
                    // A new package is written as a bare status element, so Parse() does not read
                    // a user, date or server path for it.
                    oStatusNode = oParent.OwnerDocument.CreateElement(XML_TAG_NEW);
                    break;

                case PackageStatus.Submitted:
                    oStatusNode = oParent.OwnerDocument.CreateElement(XML_TAG_SUBMITTED);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_USER);
                    oAttribute.Value = m_strUser;
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_DATE);
                    // The "s" format writes a sortable date with no time zone, for example
                    // 2010-06-15T13:45:30.
                    oAttribute.Value = m_oSubmitDate.ToString("s");
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_SERVER_PATH);
                    oAttribute.Value = m_strServerPath;
                    oStatusNode.Attributes.Append(oAttribute);
                    break;

                case PackageStatus.Rejected:
                    oStatusNode = oParent.OwnerDocument.CreateElement(XML_TAG_REJECTED);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_USER);
                    oAttribute.Value = m_strUser;
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_DATE);
                    oAttribute.Value = m_oSubmitDate.ToString("s");
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_SERVER_PATH);
                    oAttribute.Value = m_strServerPath;
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_REJECTED_USER);
                    oAttribute.Value = m_strRejectedUser;
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_REJECTED_DATE);
                    oAttribute.Value = m_oRejectedDate.ToString("s");
                    oStatusNode.Attributes.Append(oAttribute);
                    oAttribute = oParent.OwnerDocument.CreateAttribute(XML_ATTR_REJECTED_REASON);
                    oAttribute.Value = m_strRejectedReason;
                    oStatusNode.Attributes.Append(oAttribute);
                    break;
            }
            // Status is always one of the three enum values here. Any other value would leave the
            // status node null and AppendChild would fail.
            oNode.AppendChild(oStatusNode);

            // if the package is executing a workflow, save relevant attributes
            if (WorkflowPath != null)
            {
                oWorkflowNode = oParent.OwnerDocument.CreateElement(XML_TAG_WORKFLOW);
                WorkflowPath.Save(oWorkflowNode);
                oNode.AppendChild(oWorkflowNode);
            }

            // append the package to the parent node
            oParent.AppendChild(oNode);
        }
        #endregion

        #region Public/Private/Protected functions

        /// <summary>
        /// Prepare a file for submission to PELNELIA
        /// NOTE: Any file staged by this method must be deleted by the
        /// Cleanup() method
        /// </summary>
        /// <param name="strUserName"></param>
        public bool Prepare(string strUserName)
        {
            bool bRetVal = true;

            if (this.Status == PackageStatus.New)
            {
                // Both .mxd and .lyr datasets go through the packager. The result is renamed to
                // "<name>.lyr.zip" whichever extension it started with.
                if (string.Compare(Path.GetExtension(this.m_strDatasetName), ".mxd", true) == 0 || string.Compare(Path.GetExtension(this.m_strDatasetName), ".lyr", true) == 0)
                {
                    // pack the mxd file into a zip
                    string strZipFile = Path.Combine(this.m_strClientPath, Path.GetFileNameWithoutExtension(this.m_strDatasetName) + ".lyr.zip");
                    bRetVal = bPackageMXD(Path.Combine(this.m_strClientPath, this.m_strDatasetName), strZipFile);
                    if (bRetVal)
                    {
                        // update the mxd file xml.  The file will be
                        // deleted when Cleanup is called, which happens when the upload is completed
                        string strCopyName = Path.Combine(this.m_strClientPath, Path.GetFileNameWithoutExtension(this.m_strDatasetName) + ".lyr.zip.xml");
                        // The metadata is copied to "<name>.lyr.zip.xml", which is what Filename
                        // gives after the rename below. An existing file there is not overwritten;
                        // the package fails instead.
                        if (File.Exists(strCopyName))
                        {
                            Error.Write(Resources.errorMessages.MXD_COPY_ERROR, this.m_strDatasetName, strCopyName);
                            return false;
                        }
                        File.Copy(Path.Combine(this.m_strClientPath, this.Filename), strCopyName, true);
                        // Both staged files are deleted by either Cleanup() or Revert().
                        m_oCleanupFileList.Add(strCopyName);
                        m_oCleanupFileList.Add(strZipFile);

                        // The name before staging is kept so RemoveKey and Revert() can still
                        // refer to the original entry.
                        m_strOldDatasetName = this.m_strDatasetName;
                        this.m_strDatasetName = Path.GetFileNameWithoutExtension(this.m_strDatasetName) + ".lyr.zip";
                    }
                    else
                    {
                        // cleanup the file
                        if (File.Exists(strZipFile)) File.Delete(strZipFile);
                    }
                }
            }

            // if the package is currently submitted for data admin approval, 
            // then upload all modified/new files to that folder
            if (this.WorkflowPath.Current.Type == Workflows.Role.DataAdmin)
            {
                // This holds for a new package that was just packaged above, or for one already
                // renamed in an earlier run.
                if (this.m_strDatasetName.ToLower().EndsWith(".lyr.zip"))
                {
                    // store the names of the mxd file and data set in the approved data folder
                    // to be deleted during clean up
                    string strApprovedDataDir = Path.Combine(this.WorkflowPath.Current.DestFolder, this.ServerPath);
                    string strMxdLocation = Path.Combine(strApprovedDataDir, this.Filename);
                    string strInMxdLocation = Path.Combine(strApprovedDataDir, this.DatasetName);
                    // These are the zipped dataset and its metadata in the data admin's
                    // destination folder. They are deleted at cleanup or revert.
                    m_oCleanupFileList.Add(strInMxdLocation);
                    m_oCleanupFileList.Add(strMxdLocation);

                    // replace names of invalid path characters with an underscore
                    string strDiscodeFolder = Path.GetFileNameWithoutExtension(this.ClientFilename);
                    string strSourceData = string.Empty;
                    // An empty user is filled in with the caller's name, and this change stays on
                    // the package.
                    if (string.IsNullOrEmpty(this.User)) this.User = strUserName;
                    string strFixedUser = this.User;
                    // The user name is used as a folder name, so each invalid file-name character
                    // becomes an underscore. For example, "dom\jo" becomes "dom_jo".
                    foreach (char invalidCharacter in Path.GetInvalidFileNameChars())
                    {
                        strFixedUser = strFixedUser.Replace(invalidCharacter, '_');
                    }

                    // New packages read from their own client folder. Rejected and submitted
                    // packages read from the workflow's per-user folder, named after the zip
                    // without its extension.
                    if (this.Status == PackageStatus.New)
                        strSourceData = Path.GetDirectoryName(this.ClientFilename);
                    else if (this.Status == PackageStatus.Rejected)
                        strSourceData = Path.Combine(Path.Combine(this.WorkflowPath.Workflow.RejectQueue, strFixedUser), strDiscodeFolder);
                    else if (this.Status == PackageStatus.Submitted)
                        strSourceData = Path.Combine(Path.Combine(this.WorkflowPath.Current.SrcFolder, strFixedUser), strDiscodeFolder);

                    string strAprovedMxdPath = Path.Combine(strSourceData, this.Filename);
                    if (this.Status != PackageStatus.New)
                    {
                        // For a package that was not new, the old name is moved forward to the zip
                        // name. Revert() then goes back to the zip name, not to the .mxd.
                        this.m_strOldDatasetName = this.m_strDatasetName;
                    }
                    else
                    {
                        string strDatasetLocation = Path.Combine(this.m_strClientPath, this.m_strDatasetName);
                        // The copy is skipped when the destination is the client file itself,
                        // compared without case, because copying a file onto itself would fail.
                        if (string.Compare(strDatasetLocation, strInMxdLocation, true) != 0)
                            File.Copy(strDatasetLocation, strInMxdLocation, true);
                    }

                    // Stripping ".zip" gives "<name>.lyr". Filename is now "<name>.lyr.xml". The
                    // zip's metadata is copied to that name, unless a file already exists there.
                    this.m_strDatasetName = Path.GetFileNameWithoutExtension(this.m_strDatasetName);
                    string strAproveMxdLoc = Path.Combine(strSourceData, this.Filename);
                    if (!File.Exists(strAproveMxdLoc))
                    {
                        File.Copy(strAprovedMxdPath, strAproveMxdLoc);
                        // Only a copy made here is recorded, so Revert() never deletes a file that
                        // existed before.
                        this.m_oRevertFileList.Add(strAproveMxdLoc);
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Clean up any intermediate data files (i.e. packaging mxd's)
        /// </summary>
        public void Cleanup()
        {
            // if the status of this package is Approved and it is the last step of the workflow
            // extract the files and move them to their respective location
            // no matter what the workflow, but it can be moved around if need be
            if (this.WorkflowPath.IsFinished)
            {
                // At the end of the workflow, the zip is looked for in the last step's
                // destination, under the package's server path, as "<DatasetName>.zip".
                string strFolder = Path.Combine(WorkflowPath.Workflow.WorkflowSteps[WorkflowPath.Workflow.WorkflowSteps.Count - 1].DestFolder, this.ServerPath);
                string strZipPackage = Path.Combine(strFolder, this.DatasetName + ".zip");
                if (File.Exists(strZipPackage))
                {
                    using (Ionic.Zip.ZipFile zipp = Ionic.Zip.ZipFile.Read(strZipPackage))
                    {
                        // Extracted files overwrite any existing ones without asking.
                        zipp.ExtractAll(strFolder, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }

            foreach (string strFile in m_oCleanupFileList)
            {
                if (File.Exists(strFile)) File.Delete(strFile);
            }
            m_oCleanupFileList.Clear();

            // Keeping the current name makes the rename from Prepare() permanent, so a later
            // Revert() cannot undo it.
            this.m_strOldDatasetName = this.m_strDatasetName;
            m_oRevertFileList.Clear();
        }

        /// <summary>
        /// Revert any intermediate changes made to the dataset and data package
        /// </summary>
        public void Revert()
        {
            // The name is restored before the staged files are deleted. Entries in the revert list
            // can be files or whole folders.
            this.m_strDatasetName = this.m_strOldDatasetName;
            foreach (string strFile in m_oCleanupFileList)
            {
                if (File.Exists(strFile)) File.Delete(strFile);
            }
            m_oCleanupFileList.Clear();

            foreach (string strReverFile in m_oRevertFileList)
            {
                if (File.Exists(strReverFile)) File.Delete(strReverFile);
                else if (Directory.Exists(strReverFile)) Directory.Delete(strReverFile, true);
            }
            m_oRevertFileList.Clear();
        }

        /// <summary>
        /// Packages an mxd file using the mxdpackager.exe utility. The utility
        /// must be located in the same folder as the metadata editor.
        /// </summary>
        /// <param name="strMxdFileName">the Mxd file to pack into a zip file</param>
        /// <param name="strZipFile">the zip file to create</param>
        /// <returns>true if successfull, false otherwise</returns>
        protected bool bPackageMXD(string strMxdFileName, string strZipFile)
        {
            Process oMxdPackager = new Process();

            // The packager is run with fixed options. Its standard output is captured so it can be
            // reported if the packager fails.
            oMxdPackager.StartInfo.Arguments = string.Format("PACKAGE \"{0}\" \"default\" \"{1}\" false false true", strMxdFileName, strZipFile);
            // This is a bare file name, so the process is found through the usual Windows search
            // rules for the working folder and PATH, not the editor's folder.
            oMxdPackager.StartInfo.FileName = "MXDPackager.exe";
            oMxdPackager.StartInfo.RedirectStandardOutput = true;
            oMxdPackager.StartInfo.UseShellExecute = false;
            oMxdPackager.Start();

            // All output is read before WaitForExit. Waiting first could deadlock if the
            // redirected output buffer fills up.
            string strError = oMxdPackager.StandardOutput.ReadToEnd();

            oMxdPackager.WaitForExit();
            if (oMxdPackager.ExitCode == 0)
            {
                return true;
            }
            else
            {
                Ixritra.PELNELIA.Client.Library.Error.Error.Write(Resources.errorMessages.MXD_PACKAGE_ERROR, strMxdFileName, strError);
            }

            return false;
        }
        #endregion
    }
}
