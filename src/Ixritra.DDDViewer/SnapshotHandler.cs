// The 3D view's named snapshots of the camera (rotation, offset, scale, distance), kept for the open
// view, for DDDDocView with Ixritra.Managed's SnapshotsDialog. The dialog takes each
// as "name|data": the data is the snapshot's place in this list when the dialog opened.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    public class SnapshotHandler
    {
        class Camera
        {
            public double RotX, RotY, RotZ, OffX, OffY, OffZ, ScaleX, ScaleY, ScaleZ, Dist;
        }

        readonly List<KeyValuePair<string, Camera>> m_snapshots = new List<KeyValuePair<string, Camera>>();
        ToolStripMenuItem m_manageItem;

        /// <summary>The view the snapshots are taken of.</summary>
        public I3DView o3DView { get; set; }

        public ToolStripMenuItem ManageSnapshotsMenuItem
        {
            get { return m_manageItem; }
            set { m_manageItem = value; UpdateMenu(); }
        }

        /// <summary>Starts over for a newly connected view.</summary>
        public void LoadSnapshots()
        {
            m_snapshots.Clear();
            UpdateMenu();
        }

        public void CreateSnapshot()
        {
            if (o3DView == null) return;
            var c = new Camera();
            double rx = 0, ry = 0, rz = 0;
            o3DView.GetViewRotation(ref c.RotX, ref c.RotY, ref c.RotZ);
            o3DView.GetViewOffset(ref c.OffX, ref c.OffY, ref c.OffZ, ref rx, ref ry, ref rz);
            o3DView.GetViewScale(ref c.ScaleX, ref c.ScaleY, ref c.ScaleZ);
            c.Dist = o3DView.GetViewDistance();
            int n = m_snapshots.Count + 1;
            while (m_snapshots.Any(s => s.Key == "Snapshot " + n)) n++;
            m_snapshots.Add(new KeyValuePair<string, Camera>("Snapshot " + n, c));
            UpdateMenu();
        }

        public List<string> GetSnapshotList()
        {
            return m_snapshots.Select((s, i) => s.Key + "|" + i).ToList();
        }

        /// <summary>Puts the view's camera where the named snapshot was taken.</summary>
        public void SetSnapshotView(string name)
        {
            var c = m_snapshots.FirstOrDefault(s => s.Key == name).Value;
            if (c == null || o3DView == null) return;
            double rx = 0, ry = 0, rz = 0;
            o3DView.SetViewRotation(c.RotX, c.RotY, c.RotZ);
            o3DView.SetViewOffset(c.OffX, c.OffY, c.OffZ, ref rx, ref ry, ref rz, false);
            o3DView.SetViewScale(c.ScaleX, c.ScaleY, c.ScaleZ);
            o3DView.SetViewDistance(c.Dist);
            o3DView.Redraw(false, false);
        }

        /// <summary>Keeps the snapshots the dialog kept ("name|data"), in its order and under its names, and opens the chosen one (-1: none).</summary>
        public void UpdateSnapshots(List<string> names, long lOpen)
        {
            var kept = names.Select(n => n.Split('|')).Select(p => new KeyValuePair<string, Camera>(p[0], m_snapshots[int.Parse(p[p.Length - 1])].Value)).ToList();
            m_snapshots.Clear();
            m_snapshots.AddRange(kept);
            if (lOpen >= 0 && lOpen < kept.Count) SetSnapshotView(kept[(int)lOpen].Key);
            UpdateMenu();
        }

        void UpdateMenu()
        {
            if (m_manageItem != null) m_manageItem.Enabled = m_snapshots.Count > 0;
        }
    }
}
