using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ixritra.MetaDataEditor;
using Ixritra.MetadataEditorService.StandIn;
using FtpServer.Host;
using Xunit;

namespace Ixritra.Tests.MetadataEditor
{
    public class EditorTests
    {
        private static string TempFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "mdetest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        static EditorTests()
        {
            // the editor looks for the product's common files folder beside the entry assembly,
            // which a test host doesn't have: no common files folder (etc and schema beside the exe)
            typeof(Ixritra.MetaDataEditor.Utilities.Utilities).GetField("commonFilesFolderInit",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true);
        }

        [Fact]
        public void TheEditorOpensAMetadataFileAndSavesAnEditBackToIt()
        {
            string strFile = Path.Combine(TempFolder(), "meta.xml");
            File.WriteAllText(strFile, "<metadata><pSingleDatasetGeneral><tbTitle>Magnetic survey</tbTitle>" +
                "<tbPurpose>Regional mapping</tbPurpose></pSingleDatasetGeneral>" +
                "<pSingleDatasetData><tbProjectName>North block</tbProjectName></pSingleDatasetData></metadata>");

            // as the program starts it: "<xml file>" False "<help file>"
            var oForm = new EditMetadata(strFile, false, string.Empty);
            oForm.Show();
            Application.DoEvents();
            var tbTitle = (TextBox)oForm.Controls.Find("tbTitle", true).Single();
            Assert.Equal("Magnetic survey", tbTitle.Text);

            tbTitle.Text = "Gravity survey";
            var bSave = (Button)oForm.Controls.Find("bSave", true).Single();
            Assert.True(bSave.Enabled);
            bSave.PerformClick();
            oForm.Hide();

            var oDoc = new XmlDocument();
            oDoc.Load(strFile);
            Assert.Equal("Gravity survey", oDoc.SelectSingleNode("/metadata/pSingleDatasetGeneral/tbTitle").InnerText);
            Assert.Equal("Regional mapping", oDoc.SelectSingleNode("/metadata/pSingleDatasetGeneral/tbPurpose").InnerText);
            Assert.Equal("North block", oDoc.SelectSingleNode("/metadata/pSingleDatasetData/tbProjectName").InnerText);
        }

        private class RoleOf : Role
        {
            public void Privileges(Workflows oWorkflows) { GetPrivileges(oWorkflows); }
        }

        [Fact]
        public void TheUsersRolesComeFromTheServiceForEachWorkflow()
        {
            string strData = TempFolder();
            string strUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            File.WriteAllText(Path.Combine(strData, "roles.csv"),
                "username,workflow,role,step\n" + strUser + ",Survey,Reviewer,1\nsomeone,Survey,DataAdmin,2\n" + strUser + ",Survey,,0\n");
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<root><workflows><workflow name='Survey' rejectQueue='/tmp/reject'>" +
                "<database server='s' name='d'><roles table='roles' userNameColumn='username' workflowColumn='workflow' roleColumn='role' stepColumn='step'/></database>" +
                "<user>/tmp/outbox</user><reviewer>/tmp/review</reviewer></workflow></workflows></root>");
            var oWorkflows = new Workflows();
            oWorkflows.Load(oDoc);

            using (var oServer = new MetadataEditorServiceStandIn(strData, 0))
            {
                var oRole = new RoleOf { Url = oServer.BaseUrl };
                oRole.Privileges(oWorkflows);

                Assert.Equal(2, oRole.ListOfRoles.Count);
                Assert.Equal(Tuple.Create(strUser, Workflows.Role.Reviewer, 1), oRole.ListOfRoles[0]);
                Assert.Equal(Workflows.Role.User, oRole.ListOfRoles[1].Item2);
            }
        }

        private static void LogIn(string strFolder, string strUser, string strPassword)
        {
            using (var oLogin = new FTPLogin(strFolder))
            {
                oLogin.Show();
                ((TextBox)oLogin.Controls.Find("tbUsername", true).Single()).Text = strUser;
                ((TextBox)oLogin.Controls.Find("tbPassword", true).Single()).Text = strPassword;
                ((Button)oLogin.Controls.Find("bOK", true).Single()).PerformClick();
            }
        }

        [Fact]
        public void TheFTPSignInIsKeptOnlyWhenTheServerTakesItAndTheQueueListGoesThroughTheServer()
        {
            string strRoot = TempFolder();
            Directory.CreateDirectory(Path.Combine(strRoot, "outbox"));
            // the FTP server runs in a process of its own, as it does beside the editor
            string strHost = Path.Combine(Path.GetDirectoryName(typeof(FtpServerHost).Assembly.Location), "FtpServer.Host.exe");
            var oStart = new System.Diagnostics.ProcessStartInfo("mono", "\"" + strHost + "\" \"" + strRoot + "\" editor secret 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var oServer = System.Diagnostics.Process.Start(oStart))
            try
            {
                // "FTP server listening on ftp://127.0.0.1:<port>, certificate <thumbprint>"
                string[] oLine = oServer.StandardOutput.ReadLine().Split(' ');
                string strUrl = oLine[4].TrimEnd(',');
                string strThumbprint = oLine[6];
                // 050's FTP client asks for TLS: this machine trusts the server's certificate
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    (s, oCert, c, e) => oCert != null && oCert.GetCertHashString() == strThumbprint;
                string strQueue = strUrl + "/outbox";
                LogIn(strQueue, "editor", "wrong");
                Assert.False(FTPLogin.ValidLogin());
                LogIn(strQueue, "editor", "secret");
                Assert.True(FTPLogin.ValidLogin());

                // a submitted package is added to the queue's list on the FTP server
                var oList = new DataPackageList(strQueue);
                Assert.True(oList.IsFTP);
                Assert.True(oList.bAdd(new DataPackage(Path.Combine(strRoot, "grid1"))));
                Assert.True(oList.bAdd(new DataPackage(Path.Combine(strRoot, "grid2"))));

                SortedList<string, DataPackage> oPackages;
                Assert.True(new DataPackageList(strQueue).bRead(out oPackages));
                Assert.Equal(new[] { "grid1", "grid2" }, oPackages.Values.Select(p => p.Name).ToArray());
                Assert.True(File.Exists(Path.Combine(strRoot, "outbox", "datapackages.xml")));
            }
            finally
            {
                oServer.Kill();
            }
        }
    }
}
