// Example host: does the desktop host's 3D view's part for the 3D viewer's document view (Ixritra.DDDViewer) and no more. It makes
// a window, creates DDDDocView in it, hands it the host's GP, GUI and 3D-view objects (the desktop
// host hands its native objects; here the handle that the native stand-in hands out stands for each),
// calls StartInit and, once the window has its handle, FinalizeInit, and shows it. The host's GP
// enables every command the view's menus name and prints each command the view asks it to run.
//
//   mono ViewerHost.exe [--voxel] [--click MENUITEM] [--screenshot FILE.png]
//
// --click presses the named menu item of the view once it is shown, --screenshot saves the window as
// a PNG; either ends the program afterwards.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.DDDViewer;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GUI.SWIG;

namespace ViewerHost
{
    /// <summary>The host's GP object: runs (here: records and prints) the commands the view asks for.</summary>
    public class HostGP : IOBJ_GP
    {
        public HostGP(IntPtr cPtr) : base(cPtr, false) { }

        /// <summary>The commands asked for, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        public override short sCheckCommandUIState_GP(string pcCommand, ref bool bEnabled, ref int lChecked, ref bool bRadio, ref UTF8RefString pcCommandUI, int arg5)
        {
            bEnabled = true;
            return 0;
        }

        public override short sExecuteCommand_GP(string pcCommand, SWIGTYPE_p_H_INI hINI, IntPtr pParent, ref int lRet)
        {
            Commands.Add(pcCommand);
            Console.WriteLine("host command: " + pcCommand);
            lRet = 0;
            return 0;
        }

        public override short sExecuteCommand2_GP(string pcCommand, IINI ipINI, IntPtr pParent, ref int lRet)
        {
            return sExecuteCommand_GP(pcCommand, null, pParent, ref lRet);
        }
    }

    public static class Program
    {
        /// <summary>
        /// The host's window with the document view in it, started as the host starts it; FinalizeInit
        /// runs when the window is shown.
        /// </summary>
        public static Form CreateWindow(DDDDocView.ViewerType type, out DDDDocView view, out HostGP gp)
        {
            IAPGUI apGui = IAPGUI.ipCreate();
            IntPtr native = IAPGUI.getCPtr(apGui).Handle;
            gp = new HostGP(native);
            var view3D = new I3DView(native, false);

            var form = new Form { Text = "3D View", ClientSize = new Size(1100, 720), StartPosition = FormStartPosition.CenterScreen };
            var doc = new DDDDocView { Dock = DockStyle.Fill };
            form.Controls.Add(doc);
            doc.StartInit(gp, apGui, view3D, type);
            form.Shown += (s, e) =>
            {
                doc.FinalizeInit();
                doc.ReflectChanges();
            };
            view = doc;
            return form;
        }

        /// <summary>The menu item of that name in the view's menus (menu bar and context menus).</summary>
        public static ToolStripItem FindMenuItem(Control root, string name)
        {
            var strips = new List<ToolStrip>();
            Collect(root, strips);
            if (root.ContextMenuStrip != null) strips.Add(root.ContextMenuStrip);
            var field = root.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(f => f.Name == name && typeof(ToolStripItem).IsAssignableFrom(f.FieldType));
            if (field != null) return (ToolStripItem)field.GetValue(root);
            return strips.SelectMany(s => Items(s.Items)).FirstOrDefault(i => i.Name == name);
        }

        static void Collect(Control c, List<ToolStrip> strips)
        {
            if (c is ToolStrip) strips.Add((ToolStrip)c);
            if (c.ContextMenuStrip != null) strips.Add(c.ContextMenuStrip);
            foreach (Control child in c.Controls) Collect(child, strips);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                if (i is ToolStripDropDownItem)
                    foreach (var sub in Items(((ToolStripDropDownItem)i).DropDownItems)) yield return sub;
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            var type = DDDDocView.ViewerType.MapViewer;
            string click = null, screenshot = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--voxel") type = DDDDocView.ViewerType.VoxelViewer;
                else if (args[i] == "--click" && i + 1 < args.Length) click = args[++i];
                else if (args[i] == "--screenshot" && i + 1 < args.Length) screenshot = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: ViewerHost [--voxel] [--click MENUITEM] [--screenshot FILE.png]");
                    return 64;
                }
            }

            DDDDocView view;
            HostGP gp;
            Form form = CreateWindow(type, out view, out gp);
            int rc = 0;
            if (click != null || screenshot != null)
            {
                var timer = new Timer { Interval = 1500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    if (click != null)
                    {
                        var item = FindMenuItem(view, click);
                        if (item == null) { Console.Error.WriteLine("no menu item " + click); rc = 1; }
                        else item.PerformClick();
                    }
                    if (screenshot != null)
                    {
                        using (var bmp = new Bitmap(form.Width, form.Height))
                        {
                            using (var g = Graphics.FromImage(bmp))
                                g.CopyFromScreen(form.Location, Point.Empty, form.Size);
                            bmp.Save(screenshot, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        Console.WriteLine("screenshot: " + screenshot);
                    }
                    form.Close();
                };
                form.Shown += (s, e) => timer.Start();
            }
            Application.Run(form);
            return rc;
        }
    }
}
