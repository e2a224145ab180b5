// Stand-in for the Windows Script Host's shortcut objects (IWshRuntimeLibrary), which have no Linux
// counterpart. Only the members AppUtilities calls: a shortcut is saved as a plain text file at the
// link's path, holding the target path on its first line and the working folder on its second.
using System.IO;

namespace IWshRuntimeLibrary
{
    internal class IWshShell_Class
    {
        public object CreateShortcut(string pathLink)
        {
            return new IWshShortcut(pathLink);
        }
    }

    internal class IWshShortcut
    {
        private readonly string pathLink;

        internal IWshShortcut(string pathLink)
        {
            this.pathLink = pathLink;
        }

        public string TargetPath { get; set; }

        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllLines(this.pathLink, new string[] { this.TargetPath, this.WorkingDirectory });
        }
    }
}
