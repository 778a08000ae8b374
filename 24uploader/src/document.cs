using System.IO;
using System.Windows.Forms;

namespace _24uploader
{
    /// <summary>
    /// A queued file; tempPath is what gets uploaded (the file itself until resize hands back its output).
    /// </summary>
    public class document
    {
        public FileInfo fileInfo;
        public string tempPath;
        public ListViewItem reference;

        public document(string path)
        {
            fileInfo = new FileInfo(path);
            tempPath = fileInfo.FullName;
        }

        public void createLVI()
        {
            reference = new ListViewItem(_name());
        }

        public string _path()
        {
            return fileInfo.FullName;
        }

        public string _name()
        {
            return fileInfo.Name;
        }
    }
}
