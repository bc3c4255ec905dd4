// Stand-in for the host's MFC shell controls (Ixritra.MFC.WrappedControls): a plain folder list
// and folder tree over System.IO with the members that the GX controls' Explorer calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.MFC.WrappedControls
{
  /// <summary>
  /// Lists the entries of one folder; double-clicking a folder opens it, a file is "activated".
  /// </summary>
  public class ShellListCtrl : ListView
  {
    public delegate void FileActivatedHandler(string strName, string strPath);
    public delegate void ItemSelectedHandler(string strName, string strPath, bool bDirectory);
    public delegate void FolderChangedHandler(string strName, string strPath, bool bIsDesktop);

    public enum ViewType { SmallIcons, List, Report }

    public event FileActivatedHandler FileActivated;
    public event ItemSelectedHandler ItemSelected;
    public event FolderChangedHandler FolderChanged;

    private string m_strFolder;

    public ShellListCtrl()
    {
      View = View.List;
      Columns.Add("Name", 250);
      ItemActivate += delegate { OnActivate(); };
      SelectedIndexChanged += delegate
      {
        if (SelectedItems.Count > 0 && ItemSelected != null)
        {
          string path = (string)SelectedItems[0].Tag;
          ItemSelected(SelectedItems[0].Text, path, Directory.Exists(path));
        }
      };
    }

    public bool DrillHoleFilter { get; set; }
    public bool GeoDatabaseFilter { get; set; }
    public bool ShowOnlyFileGeodatabases { get; set; }
    public IList<string> SuffixesOfFilesToAllow { get; set; }
    public IList<string> SuffixesOfFoldersToExclude { get; set; }
    public IList<string> MutuallyExclusiveSuffixesOfFiles { get; set; }

    public bool MultiselectDisabled
    {
      get { return !MultiSelect; }
      set { MultiSelect = !value; }
    }

    public ViewType ListViewType
    {
      get { return View == View.Details ? ViewType.Report : View == View.SmallIcon ? ViewType.SmallIcons : ViewType.List; }
      set { View = value == ViewType.Report ? View.Details : value == ViewType.SmallIcons ? View.SmallIcon : View.List; }
    }

    public string CurrentFolder { get { return m_strFolder; } }

    public void DisplayFolder(string strPath)
    {
      if (string.IsNullOrEmpty(strPath) || !Directory.Exists(strPath))
        return;
      m_strFolder = Path.GetFullPath(strPath);
      BeginUpdate();
      Items.Clear();
      foreach (string dir in Directory.GetDirectories(m_strFolder).OrderBy(d => d))
        if (SuffixesOfFoldersToExclude == null || !SuffixesOfFoldersToExclude.Any(s => dir.EndsWith(s, StringComparison.OrdinalIgnoreCase)))
          Items.Add(new ListViewItem(Path.GetFileName(dir)) { Tag = dir });
      foreach (string file in Directory.GetFiles(m_strFolder).OrderBy(f => f))
        if (SuffixesOfFilesToAllow == null || SuffixesOfFilesToAllow.Any(s => file.EndsWith(s, StringComparison.OrdinalIgnoreCase)))
          Items.Add(new ListViewItem(Path.GetFileName(file)) { Tag = file });
      EndUpdate();
      if (FolderChanged != null)
        FolderChanged(Path.GetFileName(m_strFolder), m_strFolder, Directory.GetParent(m_strFolder) == null);
    }

    public void DisplayParentFolder()
    {
      DirectoryInfo parent = m_strFolder == null ? null : Directory.GetParent(m_strFolder);
      if (parent != null)
        DisplayFolder(parent.FullName);
    }

    private void OnActivate()
    {
      if (SelectedItems.Count == 0)
        return;
      string path = (string)SelectedItems[0].Tag;
      if (Directory.Exists(path))
        DisplayFolder(path);
      else if (FileActivated != null)
        FileActivated(SelectedItems[0].Text, path);
    }
  }

  /// <summary>
  /// The folder path shown in the related list; selecting a path shows it there.
  /// </summary>
  public class ShellTreeCtrl : TreeView
  {
    private ShellListCtrl m_list;
    private string m_strSelectedPath;

    public bool GeoDatabaseFilter { get; set; }
    public IList<string> SuffixesOfFoldersToExclude { get; set; }

    public ShellListCtrl RelatedList
    {
      get { return m_list; }
      set
      {
        m_list = value;
        if (m_list != null)
          m_list.FolderChanged += (name, path, desktop) => ShowPath(path);
      }
    }

    public string SelectedPath
    {
      get { return m_strSelectedPath; }
      set
      {
        ShowPath(value);
        if (m_list != null && value != m_list.CurrentFolder)
          m_list.DisplayFolder(value);
      }
    }

    public string SelectedName
    {
      get { return string.IsNullOrEmpty(m_strSelectedPath) ? string.Empty : Path.GetFileName(m_strSelectedPath.TrimEnd(Path.DirectorySeparatorChar)); }
    }

    private void ShowPath(string path)
    {
      m_strSelectedPath = path;
      Nodes.Clear();
      if (!string.IsNullOrEmpty(path))
        Nodes.Add(path);
    }
  }
}
