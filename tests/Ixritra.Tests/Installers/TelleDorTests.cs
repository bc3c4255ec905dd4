/*
 * Checks that MainForm's check box mirrors TEST_MODE under HKLM\SOFTWARE\Ixritra\Testing. It
 * starts checked only when the value is "1", and toggling it writes "1" or "0". The finally block
 * puts the machine back: it deletes the key if the test created it, else restores or removes the
 * old value.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using TelleDor;
using Xunit;

namespace Ixritra.Tests.Installers
{
    public class TelleDorTests
    {
        [Fact]
        public void TestingModeCheckBoxWritesTestMode()
        {
            object before = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\Testing", "TEST_MODE", null);
            bool hadKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixritra\Testing") != null;
            try
            {
                using (var form = new MainForm())
                {
                    // Single() fails the test if the form holds no check box or more than one.
                    var box = form.Controls.OfType<CheckBox>().Single();
                    Assert.Equal("1".Equals(before), box.Checked);

                    box.Checked = true;
                    Assert.Equal("1", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\Testing", "TEST_MODE", null));
                    box.Checked = false;
                    Assert.Equal("0", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\Testing", "TEST_MODE", null));
                }
            }
            finally
            {
                if (!hadKey)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Ixritra\Testing", false);
                }
                else
                {
                    using (var testing = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Ixritra\Testing"))
                    {
                        if (before == null) testing.DeleteValue("TEST_MODE", false);
                        else testing.SetValue("TEST_MODE", before);
                    }
                }
            }
        }
    }
}
