using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.Managed;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    /// <summary>
    /// The dialogs the desktop host opens with native handles (here the stand-in engine's dummy
    /// handles), shown modally under X and closed by a timer on the same thread.
    /// </summary>
    [Collection("Core facades")]
    public class ManagedDialogsTests
    {
        /// <summary>Runs a modal call and closes each dialog it opens; returns the dialogs' types and titles.</summary>
        static List<string> ShowAndClose(Action showModal)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal)
                        {
                            shown.Add(form.GetType().Name + ": " + form.Text);
                            form.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                showModal();
            }
            return shown;
        }

        [Fact]
        public void SnapshotManagerOpensOnTheMap()
        {
            long opened = 0;
            var shown = ShowAndClose(() => opened = MAP.lSnapshotManager(IntPtr.Zero, new IntPtr(1), IntPtr.Zero));
            Assert.Equal(new[] { "SnapshotsDialog: Snapshots" }, shown);
            Assert.Equal(-1, opened);
        }

        [Fact]
        public void ThematicVoxelInfoDialogOpensOnTheVoxel()
        {
            // the stand-in voxel has no classes: the tool reports that, then opens empty
            var shown = ShowAndClose(() => VOX.ThematicVoxelInfoDialog(IntPtr.Zero, new IntPtr(1), IntPtr.Zero));
            Assert.Equal("ClassifiedVoxelMetaTool: Classified Voxel", shown[shown.Count - 1]);
        }

        [Fact]
        public void ZipKeepsNonAsciiFileNames()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));
            string source = System.IO.Path.Combine(root, "in"), target = System.IO.Path.Combine(root, "out");
            System.IO.Directory.CreateDirectory(source);
            System.IO.File.WriteAllText(System.IO.Path.Combine(source, "Grüße-東京.txt"), "x");
            try
            {
                string error = null;
                Assert.True(Zip.CreateZipArchiveReturnTrueIfSuccessful(System.IO.Path.Combine(root, "a.zip"), source, "*", true, ref error), error);
                Assert.True(Zip.ExtractZipArchiveReturnTrueIfSuccessful(System.IO.Path.Combine(root, "a.zip"), target, ref error), error);
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(target, "Grüße-東京.txt")));
            }
            finally
            {
                System.IO.Directory.Delete(root, true);
            }
        }

        // After two refusals the third attempt sends the credentials the stand-in's login prompt
        // gives back: the send succeeds when the server takes them and fails when it refuses
        // every attempt.
        [Theory]
        [InlineData(2, true)]
        [InlineData(3, false)]
        public void HttpSendTriesTheEnteredCredentials(int refusals, bool sent)
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            int requests = 0;
            // Other test classes in this process set the default proxy to null; the proxy probe
            // needs one that names no proxy.
            var defaultProxy = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy();
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        requests++;
                        context.Response.StatusCode = requests <= refusals ? 401 : 200;
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                Assert.Equal(sent, new HTTP(url).Send("data"));
                Assert.Equal(3, requests);
            }
            finally
            {
                listener.Stop();
                System.Net.WebRequest.DefaultWebProxy = defaultProxy;
            }
        }
    }
}
