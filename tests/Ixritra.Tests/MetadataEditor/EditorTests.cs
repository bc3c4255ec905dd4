using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Ixritra.MetaDataEditor;
using Ixritra.MetadataEditorService.StandIn;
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

        // The editor's window asks the service for the user's roles (EditMetadata's constructor, on
        // the window's thread): a DataAdmin gets the workflow's publish queue and no Submit.
        [Fact]
        public void ADataAdminsRolesComeFromTheServiceOnTheWindowThread()
        {
            string strData = TempFolder();
            string strUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            File.WriteAllText(Path.Combine(strData, "roles.csv"),
                "username,workflow,role,step\n" + strUser + ",Survey,DataAdmin,0\nsomeone,Survey,Reviewer,0\n" + strUser + ",Survey,,0\n");
            foreach (string strFolder in new[] { "outbox", "review", "published", "rejected" })
                Directory.CreateDirectory(Path.Combine(strData, strFolder));
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<root><workflows><workflow name='Survey' rejectQueue='" + Path.Combine(strData, "rejected") + "'>" +
                "<database server='s' name='d'><roles table='roles' userNameColumn='username' workflowColumn='workflow' roleColumn='role' stepColumn='step'/></database>" +
                "<user>" + Path.Combine(strData, "outbox") + "</user><reviewer>" + Path.Combine(strData, "review") + "</reviewer>" +
                "<dataadmin>" + Path.Combine(strData, "published") + "</dataadmin></workflow></workflows></root>");
            var oWorkflows = new Workflows();
            oWorkflows.Load(oDoc);

            SynchronizationContext oContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var oServer = new MetadataEditorServiceStandIn(strData, 0))
                {
                    var oRole = new Role { Url = oServer.BaseUrl };
                    oRole.Setup(oWorkflows);
                    Assert.Equal(new[] { Tuple.Create("Survey", Workflows.Role.DataAdmin, 0), Tuple.Create("Survey", Workflows.Role.User, 0) }, oRole.ListOfRoles);

                    var oAllowed = new AllowedWorkflowsForRole(oWorkflows, oRole);
                    oAllowed.ConfigureAllowedWorkflows();
                    Assert.Equal(new[] { "Survey" }, oAllowed.ListOfPublishQueues.Keys);
                    Assert.False(oAllowed.CanSubmit);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oContext);
            }
        }

        // A workflow file laid out on several lines: each step's source is the folder of the step
        // before it, without the layout's spaces and line breaks.
        [Fact]
        public void AStepsSourceIsThePreviousStepsFolderInAPrettyPrintedWorkflowFile()
        {
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<root><workflows><workflow name='Survey' rejectQueue='rejected'>\n" +
                "  <database server='s' name='d'><roles table='roles' userNameColumn='username' workflowColumn='workflow' roleColumn='role' stepColumn='step'/></database>\n" +
                "  <user>\n    outbox\n  </user>\n  <reviewer>\n    review\n  </reviewer>\n  <dataadmin>\n    published\n  </dataadmin>\n" +
                "</workflow></workflows></root>");
            var oWorkflows = new Workflows();
            oWorkflows.Load(oDoc);

            IList<WorkflowStep> oSteps = oWorkflows.ListOfWorkflows["Survey"].WorkflowSteps;
            Assert.Equal("outbox", oSteps[1].SrcFolder);
            Assert.Equal("review", oSteps[2].SrcFolder);
        }

        [Fact]
        public void AMappingFileWithACommentAmongTheMappingsLoads()
        {
            string strFile = Path.Combine(TempFolder(), "MetadataMapping.xml");
            File.WriteAllText(strFile, File.ReadAllText(Path.Combine(MetadataEditorApplication.EtcDir, "MetadataMapping.xml"))
                .Replace("<mappings>", "<mappings>\n    <!-- the data page -->"));

            var oMapping = new Ixritra.MetaDataEditor.Mapping.MetadataMapping();
            Assert.True(oMapping.bLoad(strFile));
            Assert.Contains("pSingleDatasetData.tbProjectName", oMapping.Mappings.Keys);
        }

        // A required grid with no row checked fails with its message; one checked row passes.
        [Fact]
        public void ARequiredGridWithNoRowCheckedFailsValidation()
        {
            Type tValidation = typeof(EditMetadata).Assembly.GetType("Ixritra.MetaDataEditor.ControlValidation");
            Type tDBType = tValidation.GetNestedType("DBType");
            var oValidate = tValidation.GetMethod("bValidate", new[] { typeof(ErrorProvider), typeof(DataGridView), typeof(bool), tDBType });
            using (var oProvider = new ErrorProvider())
            using (var oGrid = new DataGridView())
            {
                oGrid.Columns.Add(new DataGridViewCheckBoxColumn());
                oGrid.Rows.Add(false);
                object[] oArgs = { oProvider, oGrid, true, Enum.ToObject(tDBType, 0) };
                Assert.False((bool)oValidate.Invoke(null, oArgs));
                Assert.Equal("At least one item to be checked", oProvider.GetError(oGrid));

                oGrid.Rows[0].Cells[0].Value = true;
                Assert.True((bool)oValidate.Invoke(null, oArgs));
            }
        }

        // A Thai desktop shows Buddhist-era years; the stored date stays the Gregorian one the
        // editor reads back.
        [Fact]
        public void ADateIsSavedAsTheGregorianDateWhereTheDesktopUsesAnotherCalendar()
        {
            string strFile = Path.Combine(TempFolder(), "meta.xml");
            File.WriteAllText(strFile, "<metadata><pSingleDatasetGeneral><tbTitle>Magnetic survey</tbTitle></pSingleDatasetGeneral>" +
                "<pSingleDatasetData><cDataCreationDate>2020-03-04</cDataCreationDate><cMetadataCreationDate>2021-05-06</cMetadataCreationDate></pSingleDatasetData></metadata>");

            System.Globalization.CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            // each editor window loads the mappings into the one shared list
            Ixritra.MetaDataEditor.Mapping.MetadataMapping.Instance.Mappings.Clear();
            try
            {
                var oForm = new EditMetadata(strFile, false, string.Empty);
                oForm.Show();
                Application.DoEvents();
                ((TextBox)oForm.Controls.Find("tbTitle", true).Single()).Text = "Gravity survey";
                ((Button)oForm.Controls.Find("bSave", true).Single()).PerformClick();
                oForm.Hide();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
                Ixritra.MetaDataEditor.Mapping.MetadataMapping.Instance.Mappings.Clear();
            }

            var oDoc = new XmlDocument();
            oDoc.Load(strFile);
            Assert.Equal("2020-03-04", oDoc.SelectSingleNode("/metadata/pSingleDatasetData/cDataCreationDate").InnerText);
            Assert.Equal("2021-05-06", oDoc.SelectSingleNode("/metadata/pSingleDatasetData/cMetadataCreationDate").InnerText);
        }
    }
}
