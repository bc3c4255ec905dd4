// The file-open dialog of EditMetadata, with the members the editor sets
// (title, checks, filter, restore directory), shown on the caller's thread.
using System.Windows.Forms;

namespace Ixritra.MetaDataEditor
{
    public class OpenFileWrapper
    {
        private readonly OpenFileDialog m_oDialog = new OpenFileDialog();

        public string Title { get { return m_oDialog.Title; } set { m_oDialog.Title = value; } }
        public bool CheckFileExists { get { return m_oDialog.CheckFileExists; } set { m_oDialog.CheckFileExists = value; } }
        public bool CheckPathExists { get { return m_oDialog.CheckPathExists; } set { m_oDialog.CheckPathExists = value; } }
        public string Filter { get { return m_oDialog.Filter; } set { m_oDialog.Filter = value; } }
        public bool RestoreDirectory { get { return m_oDialog.RestoreDirectory; } set { m_oDialog.RestoreDirectory = value; } }
        public string FileName { get { return m_oDialog.FileName; } }

        public DialogResult ShowDialog()
        {
            return m_oDialog.ShowDialog();
        }
    }
}
