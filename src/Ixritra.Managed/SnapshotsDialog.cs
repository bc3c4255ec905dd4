/*
 * Lets the user open, rename, delete and reorder snapshots in one of two modes chosen by the
 * constructor. Map mode copies the snapshots out of a map object and edits only that local list
 * until OK, which deletes every snapshot in the map and re-adds the local ones in order. 3D mode
 * edits the caller's string list directly. The list box and the active list stay index-aligned, so
 * every move, delete and rename changes both at the same position. After closing, the caller reads
 * lOpen, while 3D-mode Open instead calls Update3DView and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.Managed
{
	[Translation ("core", "GX/Map")]
	public partial class SnapshotsDialog : Ixritra.GX.Controls.Helpers.TranslateForm
	{
		/// <summary>
		/// Set only by the constructors; every handler branches on it to pick the map list or the
		/// 3D list.
		/// </summary>
		bool bUseMap;
		IntPtr m_pAP;
		/// <summary>
		/// Created only by the map-mode constructor, so it stays null in 3D mode; it is destroyed
		/// when the form closes.
		/// </summary>
		Ixritra.Engine.Map.SWIG.IMap m_ipMap;
		/// <summary>
		/// A local copy of one map snapshot; ID is its index at load time and is not updated when
		/// entries move.
		/// </summary>
		public class MapSnapShot
		{
			public int ID;
			public string Name;
			public string View;
			public Ixritra.Engine.Core.SWIG.GS_D2AREA Area;

			public MapSnapShot (int id, string name, string view, Ixritra.Engine.Core.SWIG.GS_D2AREA area)
			{
				ID = id;
				Name = name;
				View = view;
				Area = area;
			}
		}
		public System.Collections.Generic.List<string> m_3DSnapShotList;
		public System.Collections.Generic.List<MapSnapShot> m_MapSnapShotList;
		/// <summary>
		/// Stays -1 unless Open or a double-click chose an entry, and then holds that entry's list
		/// index.
		/// </summary>
		public long lOpen = -1;
		public delegate void Update3DViewDelegate (String snapShotName);
		public Update3DViewDelegate Update3DView;
		public SnapshotsDialog (IntPtr pAP, IntPtr hMAP)
		{
			m_pAP = pAP;
			m_ipMap = Ixritra.Engine.Map.SWIG.IMap.ipCreate (hMAP, false);
			bUseMap = true;
			InitializeComponent ();


			TranslateControls ();
		}

		public SnapshotsDialog (IntPtr pAP, System.Collections.Generic.List<string> strList)
		{
			m_pAP = pAP;
			// The list is kept by reference, so edits here change the caller's list even if the
			// dialog is cancelled.
			m_3DSnapShotList = strList;
			bUseMap = false;
			InitializeComponent ();

			TranslateControls ();
		}

		private void btOpen_Click (object sender, System.EventArgs e)
		{
			// In map mode the dialog closes without setting DialogResult to OK, so
			// UpdateMapSnapshots does not run on this path.
			if (lbSnapshots.SelectedIndex != -1) {
				lOpen = lbSnapshots.SelectedIndex;
				String snapName = lbSnapshots.SelectedItem as String;
				if (snapName != null) {
					if (bUseMap) {
						this.Close ();
					} else {
						if (Update3DView != null) {
							Update3DView (snapName);
						}
					}
				}
			}
		}

		private void Snapshots_Load (object sender, System.EventArgs e)
		{
			// The buttons stay disabled until a selection exists; lbSnapshots_SelectedIndexChanged
			// turns them on.
			btOpen.Enabled = false;
			btRename.Enabled = false;
			btDelete.Enabled = false;
			btMoveDown.Enabled = false;
			btMoveUp.Enabled = false;
			if (bUseMap) {
				PopulateLBFromMap ();
			} else {
				PopulateLBFromList ();
			}
		}

		void PopulateLBFromMap ()
		{
			m_MapSnapShotList = new System.Collections.Generic.List<MapSnapShot> ();
			int i;
			// Each snapshot is read by index into 1024-character buffers, and its name goes to the
			// list box at the same index as its MapSnapShot.
			int nSnaps = m_ipMap.lSnapshots ();
			for (i = 0; i < nSnaps; i++) {
				UTF8RefString name = new UTF8RefString ("", 1024);
				UTF8RefString view = new UTF8RefString ("", 1024);
				Ixritra.Engine.Core.SWIG.GS_D2AREA area = new Ixritra.Engine.Core.SWIG.GS_D2AREA ();
				m_ipMap.sGetSnapshotName (i, ref name, 1024);
				m_ipMap.sGetSnapshotView (i, ref view, view.Capacity);
				m_ipMap.sGetSnapshotArea (i, area);
				MapSnapShot mss = new MapSnapShot (i, name.ToString (), view.ToString (), area);
				m_MapSnapShotList.Add (mss);
				lbSnapshots.Items.Add (name.ToString ());
			}
		}
		void PopulateLBFromList ()
		{
			lbSnapshots.Items.Clear ();
			if (m_3DSnapShotList != null) {
				foreach (string s in m_3DSnapShotList) {
					// Only the text before the first "|" is shown, e.g. "Tower|data" appears as
					// "Tower".
					lbSnapshots.Items.Add (Get3DSnapName (s));
				}
			}
		}
		void UpdateMapSnapshots ()
		{
			if (m_ipMap == null)
				return;
			int nSnaps = m_ipMap.lSnapshots ();
			// Index 0 is deleted nSnaps times because each deletion shifts the rest down, e.g.
			// three snapshots need three deletions of index 0. Re-adding then applies the local
			// order, names and removals.
			for (int i = 0; i < nSnaps; i++){
				m_ipMap.sDeleteSnapshot (0);
			}
			foreach (MapSnapShot mss in m_MapSnapShotList) {
				m_ipMap.sAddSnapshot (mss.Name, mss.View, mss.Area);
			}
		}

		String Rename3DSnapShot (String newName, String oldString)
		{
			// Keeps the delimiter and everything after it, e.g. newName "Gate" and "Tower|data"
			// give "Gate|data"; throws if there is no "|".
			int cut = oldString.IndexOf (Ixritra.GX.Controls.Helpers.TranslateForm._n ("|"));
			if (cut != -1) {
				oldString = oldString.Substring (cut);
			} else {
				throw new System.ApplicationException (_("Expected delimeters not found in snapshot data string."));
			}
			return newName + oldString;
		}

		void Move3DSnapshot (bool bDown)
		{
			// Only button enabling keeps t in range: Move Up is off at index 0 and Move Down is
			// off at the last entry. For example, moving index 2 down swaps entries 2 and 3 and
			// selects 3.
			int f = lbSnapshots.SelectedIndex;
			int t;

			t = bDown ? f + 1 : f - 1;
			string s2 = (string)lbSnapshots.Items [f];
			lbSnapshots.Items [f] = lbSnapshots.Items [t];
			lbSnapshots.Items [t] = s2;

			string s = m_3DSnapShotList [f];
			m_3DSnapShotList [f] = m_3DSnapShotList [t];
			m_3DSnapShotList [t] = s;
			if (bDown) {
				lbSnapshots.SelectedIndex += 1;
			} else {
				lbSnapshots.SelectedIndex -= 1;
			}
		}

		void MoveMapSnapshot (bool bDown)
		{
			// Same swap as Move3DSnapshot, but applied to the MapSnapShot list.
			int f = lbSnapshots.SelectedIndex;
			int t;

			t = bDown ? f + 1 : f - 1;
			string s2 = (string)lbSnapshots.Items [f];
			lbSnapshots.Items [f] = lbSnapshots.Items [t];
			lbSnapshots.Items [t] = s2;

			MapSnapShot mss = m_MapSnapShotList [f];
			m_MapSnapShotList [f] = m_MapSnapShotList [t];
			m_MapSnapShotList [t] = mss;
			if (bDown) {
				lbSnapshots.SelectedIndex += 1;
			} else {
				lbSnapshots.SelectedIndex -= 1;
			}
		}

		private void btDelete_Click (object sender, System.EventArgs e)
		{
			if (lbSnapshots.SelectedIndex != -1) {
				int sel = lbSnapshots.SelectedIndex;
				if (bUseMap) {
					m_MapSnapShotList.RemoveAt (sel);
				} else {
					m_3DSnapShotList.RemoveAt (sel);
				}
				lbSnapshots.Items.RemoveAt (sel);
				// The selection moves to the entry that took the deleted one's place, or to the
				// new last entry; e.g. deleting index 2 of 3 selects 1, and deleting the only
				// entry leaves nothing selected.
				if (sel >= lbSnapshots.Items.Count)
					sel--;
				if (sel >= 0)
					lbSnapshots.SelectedIndex = sel;
			}
		}

		private void btRename_Click (object sender, System.EventArgs e)
		{
			int i;
			if (lbSnapshots.SelectedIndex != -1) {
				int sel = lbSnapshots.SelectedIndex;

				RenameSnapshot rns = new RenameSnapshot ();
				// The rename dialog gets the current name and every other name, but not the entry
				// being renamed.
				rns.szName = lbSnapshots.SelectedItem.ToString ();
				// add all but the item being renamed
				for (i = 0; i < lbSnapshots.Items.Count; i++) {
					if (i != sel) {
						rns.strList.Add (lbSnapshots.Items [i].ToString ());
					}
				}
				if (rns.ShowDialog () == DialogResult.OK) {
					lbSnapshots.Items.Remove (lbSnapshots.SelectedItem);
					lbSnapshots.Items.Insert (sel, rns.szName);
					if (bUseMap) {
						MapSnapShot mss = m_MapSnapShotList [sel];
						mss.Name = rns.szName;
						m_MapSnapShotList [sel] = mss;
					} else {
						// The display name is swapped while the rest of the stored string is kept.
						string snapStr = m_3DSnapShotList [sel];
						m_3DSnapShotList.RemoveAt (sel);
						m_3DSnapShotList.Insert (sel, Rename3DSnapShot (rns.szName, snapStr));
					}
					lbSnapshots.SelectedIndex = sel;
				}
			}
		}

		private void SnapshotsDialog_FormClosed (object sender, FormClosedEventArgs e)
		{
			// Runs however the dialog closes, after btOK_Click has written any changes back.
			if (m_ipMap != null)
				m_ipMap.Destroy ();
		}

		private void lbSnapshots_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			if (lbSnapshots.SelectedIndex != -1) {
				btOpen.Enabled = true;
				btRename.Enabled = true;
				btDelete.Enabled = true;
				if (lbSnapshots.SelectedIndex == 0) {
					btMoveUp.Enabled = false;
				} else {
					btMoveUp.Enabled = true;
				}
				if (lbSnapshots.SelectedIndex >= (lbSnapshots.Items.Count - 1)) {
					btMoveDown.Enabled = false;
				} else {
					btMoveDown.Enabled = true;
				}
			} else {
				btOpen.Enabled = false;
				btRename.Enabled = false;
				btDelete.Enabled = false;
				btMoveUp.Enabled = false;
				btMoveDown.Enabled = false;
			}
		}

		private void lbSnapshots_DoubleClick (object sender, System.EventArgs e)
		{
			if (lbSnapshots.SelectedIndex != -1) {
				lOpen = lbSnapshots.SelectedIndex;
				this.Close ();
			}
		}
		void ShowHelp ()
		{
			Ixritra.GUI.SWIG.IHelpGUI.ShowHelpTopic (m_pAP, "MANAGE_SNAPSHOTS");
		}

		/// <summary>
		/// Cancelling stops the form from entering its own context-help mode once the topic is
		/// shown.
		/// </summary>
		private void SnapshotsDialog_HelpButtonClicked (object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShowHelp ();
			e.Cancel = true;
		}

		private void SnapshotsDialog_HelpRequested (object sender, HelpEventArgs hlpevent)
		{
			ShowHelp ();
		}
		string Get3DSnapName (string snapString)
		{
			int cut = snapString.IndexOf (Ixritra.GX.Controls.Helpers.TranslateForm._n ("|"));
			// Returns "" if "|" is missing or is the first character.
			if (cut > 0) {
				return snapString.Substring (0, cut);
			}
			return "";
		}

		private void btOK_Click (object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			// OK is the only path that writes map-mode edits back to the map.
			if (bUseMap)
				UpdateMapSnapshots ();
			this.Close ();
		}
		private void btMoveUp_Click (object sender, System.EventArgs e)
		{
			if (bUseMap) {
				MoveMapSnapshot (false);
			} else {
				Move3DSnapshot (false);
			}
		}

		private void btMoveDown_Click (object sender, System.EventArgs e)
		{
			if (bUseMap) {
				MoveMapSnapshot (true);
			} else {
				Move3DSnapshot (true);
			}
		}

		private void btCancel_Click_1 (object sender, System.EventArgs e)
		{
			// Cancel leaves the map untouched, but in 3D mode earlier edits remain in the caller's
			// list.
			DialogResult = DialogResult.Cancel;
			Close ();
		}
	}
}
