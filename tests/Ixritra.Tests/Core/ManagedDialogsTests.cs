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
    }
}
