// Stand-in for the Windows shell's COM library (Shell32: Shell, Folder, FolderItems, FolderItem),
// which has no Linux counterpart. Only the members AppUtilities calls; they work on this machine's
// file system: a folder is a directory, an item's name is its file name, and special folder 0 (the
// desktop) is the user's desktop folder, or the home folder where there is none.
using System;
using System.Diagnostics;
using System.IO;

namespace Shell32
{
    internal interface IShellDispatch
    {
        Folder NameSpace(object vDir);
    }

    internal class Shell : IShellDispatch
    {
        public Folder NameSpace(object vDir)
        {
            string path = vDir as string;
            if (path == null)
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                if (!Directory.Exists(path))
                {
                    path = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                }
            }
            return new Folder(path);
        }

        /// <summary>
        /// Opens the folder with the desktop's file manager (xdg-open); throws where none starts.
        /// </summary>
        public void Explore(object vDir)
        {
            Process.Start("xdg-open", "\"" + this.NameSpace(vDir).Path + "\"");
        }
    }

    internal class Folder
    {
        internal readonly string Path;

        internal Folder(string path)
        {
            this.Path = path;
        }

        public FolderItems Items()
        {
            return new FolderItems(this);
        }

        /// <summary>
        /// The item of a name or a full path; throws when it does not exist, as the shell returns none.
        /// </summary>
        public FolderItem ParseName(string name)
        {
            string path = System.IO.Path.Combine(this.Path, name);
            if (!File.Exists(path) && !Directory.Exists(path))
            {
                throw new FileNotFoundException(path);
            }
            return new FolderItem(path);
        }
    }

    internal class FolderItems
    {
        private readonly Folder folder;

        internal FolderItems(Folder folder)
        {
            this.folder = folder;
        }

        public FolderItem Item(object index)
        {
            return this.folder.ParseName((string)index);
        }
    }

    internal class FolderItem
    {
        private readonly string path;

        internal FolderItem(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The last part of the path; a root such as "/" is its own name.
        /// </summary>
        public string Name
        {
            get
            {
                string name = System.IO.Path.GetFileName(this.path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
                return name.Length == 0 ? this.path : name;
            }
        }
    }
}
