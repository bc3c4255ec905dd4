// For DataPackageAction.bSelectDataPackageDestination: shows the folders
// under the package's destination folder (a local folder, or an FTP folder listed with the FTP
// sign-in), and gives the one chosen as Folder, relative to the destination. bNoNodes: there is
// no folder to choose from.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
    public class SelectDAPLocation : Form
    {
        private readonly TreeView tvFolders = new TreeView();

        /// <summary>
        /// Computed from the tree, so right after construction it tells whether any folder was
        /// found, and callers can check it before showing the dialog.
        /// </summary>
        public bool bNoNodes { get { return tvFolders.Nodes.Count == 0; } }

        public string Folder { get; private set; }

        public SelectDAPLocation(DataPackage oPackage, bool bMultipleDatasets, bool bFTP)
        {
            string strDest = oPackage.WorkflowPath.Current.DestFolder;
            Text = "Select DAP Location - " + (bMultipleDatasets ? "several datasets" : oPackage.Name);
            ClientSize = new Size(360, 320);
            StartPosition = FormStartPosition.CenterParent;
            tvFolders.Name = "tvFolders";
            tvFolders.Location = new Point(10, 10);
            tvFolders.Size = new Size(340, 265);
            tvFolders.PathSeparator = "/";
            Controls.Add(tvFolders);

            if (bFTP)
            {
                // The FTP listing uses the credentials FTPLogin stored, so a successful login must
                // come first. Only directory items become nodes.
                FTPUtil.FTP oFTP = new FTPUtil.FTP(strDest, FTPLogin.Username, FTPLogin.Password);
                foreach (FTPUtil.FTP.DirectoryItem oItem in oFTP.GetDirectoryInformation(strDest))
                    if (oItem.IsDirectory)
                        AddFTPNode(tvFolders.Nodes, oItem);
            }
            else if (Directory.Exists(strDest))
            {
                // A local destination that does not exist leaves the tree empty and bNoNodes true.
                foreach (string strDir in Directory.GetDirectories(strDest))
                    AddNode(tvFolders.Nodes, strDir);
            }
            // The nodes are sorted after filling, using the natural comparer that orders embedded
            // numbers by value.
            tvFolders.TreeViewNodeSorter = NaturalSort.NaturalTreeNodeComparer;
            tvFolders.Sort();

            Button bOK = new Button { Text = "OK", Name = "bOK", Location = new Point(190, 285), Size = new Size(75, 25) };
            Button bCancel = new Button { Text = "Cancel", Name = "bCancel", Location = new Point(275, 285), Size = new Size(75, 25) };
            bOK.Click += bOK_Click;
            bCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(bOK);
            Controls.Add(bCancel);
            CancelButton = bCancel;
        }

        private static void AddNode(TreeNodeCollection oNodes, string strDir)
        {
            // Recurses into every subfolder, so the whole local tree is read while the dialog is
            // built.
            TreeNode oNode = oNodes.Add(Path.GetFileName(strDir));
            foreach (string strSub in Directory.GetDirectories(strDir))
                AddNode(oNode.Nodes, strSub);
        }

        private static void AddFTPNode(TreeNodeCollection oNodes, FTPUtil.FTP.DirectoryItem oItem)
        {
            TreeNode oNode = oNodes.Add(oItem.Name);
            // FTP nodes go only as deep as the listing's Items already reach; no further requests
            // are made here.
            if (oItem.Items != null)
                foreach (FTPUtil.FTP.DirectoryItem oSub in oItem.Items)
                    if (oSub.IsDirectory)
                        AddFTPNode(oNode.Nodes, oSub);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // With no folder selected, OK does nothing and the dialog stays open; there is no
            // AcceptButton, so Enter does not press OK.
            if (tvFolders.SelectedNode == null)
                return;
            // FullPath joins node texts with the "/" PathSeparator from a top-level node down, for
            // example "survey/maps". Top-level nodes are the destination's children, so the path
            // is relative to it.
            Folder = tvFolders.SelectedNode.FullPath;
            DialogResult = DialogResult.OK;
        }
    }
}
