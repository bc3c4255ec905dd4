// The FTP sign-in dialog of AllowedWorkflowsForRole, DataPackageAction, DataPackageList, MetaDataTasks,
// TableLookupManager and Preview. The user name and password it accepted are kept
// for the process and used for every FTP call; they are accepted once the FTP folder answers with them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
    public class FTPLogin : Form
    {
        /// <summary>
        /// These are static, so credentials accepted in any instance serve every later FTP call in
        /// the process until another successful OK replaces them.
        /// </summary>
        public static string Username { get; private set; }
        public static string Password { get; private set; }
        /// <summary>
        /// Cancel sets this to true and a successful OK sets it to false. A failed OK or closing
        /// the window by its title bar leaves it unchanged.
        /// </summary>
        public static bool UserRefusedLogin { get; private set; }

        public static bool ValidLogin()
        {
            // Only the user name is checked, so an accepted login with an empty user name still
            // reads as not logged in.
            return !string.IsNullOrEmpty(Username);
        }

        private readonly string m_strFolder;
        private readonly TextBox tbUsername = new TextBox();
        private readonly TextBox tbPassword = new TextBox();
        private readonly Label lMessage = new Label();

        public FTPLogin(string strFTPFolder)
        {
            m_strFolder = strFTPFolder;
            Text = "FTP Login";
            ClientSize = new Size(320, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = strFTPFolder, Location = new Point(10, 8), Size = new Size(300, 18) });
            Controls.Add(new Label { Text = "User name", Location = new Point(10, 34), Size = new Size(90, 18) });
            tbUsername.Location = new Point(100, 32); tbUsername.Size = new Size(210, 20); tbUsername.Name = "tbUsername";
            Controls.Add(tbUsername);
            Controls.Add(new Label { Text = "Password", Location = new Point(10, 62), Size = new Size(90, 18) });
            tbPassword.Location = new Point(100, 60); tbPassword.Size = new Size(210, 20); tbPassword.Name = "tbPassword";
            tbPassword.UseSystemPasswordChar = true;
            Controls.Add(tbPassword);
            lMessage.Location = new Point(10, 88); lMessage.Size = new Size(300, 18); lMessage.ForeColor = Color.Red;
            Controls.Add(lMessage);
            Button bOK = new Button { Text = "OK", Name = "bOK", Location = new Point(150, 115), Size = new Size(75, 25) };
            Button bCancel = new Button { Text = "Cancel", Name = "bCancel", Location = new Point(235, 115), Size = new Size(75, 25) };
            bOK.Click += bOK_Click;
            bCancel.Click += bCancel_Click;
            Controls.Add(bOK);
            Controls.Add(bCancel);
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The test connection is made from GetServerOnly of the folder together with the typed
            // values, before anything is stored.
            FTPUtil.FTP oFTP = new FTPUtil.FTP(FTPUtil.FTP.GetServerOnly(m_strFolder), tbUsername.Text, tbPassword.Text);
            if (!oFTP.TestConnection())
            {
                // On failure the message is shown and DialogResult stays unset, so the dialog
                // remains open for another try and earlier stored credentials are kept.
                lMessage.Text = "Unable to log in to the FTP site.";
                return;
            }
            // Credentials are stored only after the server accepted them, which is what ValidLogin
            // relies on.
            Username = tbUsername.Text;
            Password = tbPassword.Text;
            UserRefusedLogin = false;
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            UserRefusedLogin = true;
            DialogResult = DialogResult.Cancel;
        }
    }
}
