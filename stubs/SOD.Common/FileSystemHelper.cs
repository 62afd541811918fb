// Stand-in for the maker's SOD.Common.FileSystemHelper: file and folder work that tolerates what
// is already gone and read-only attributes. Only the members the program calls.
using System;
using System.IO;

namespace SOD.Common
{
    public static class FileSystemHelper
    {
        /// <summary>
        /// Progress of DirectoryCopy in percent of the files copied.
        /// </summary>
        public class CopyProgressEventArgs : EventArgs
        {
            public CopyProgressEventArgs(int progressPercentage)
            {
                ProgressPercentage = progressPercentage;
            }

            public int ProgressPercentage { get; private set; }
        }

        public static event EventHandler<CopyProgressEventArgs> CopyProgressChanged;

        /// <summary>
        /// Deletes the file, read-only or not; nothing happens when it does not exist.
        /// </summary>
        public static void RemoveFile(string path)
        {
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
            }
        }

        /// <summary>
        /// Deletes the folder with everything in it; nothing happens when it does not exist.
        /// </summary>
        public static void RemoveDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo folder = new DirectoryInfo(path);
            foreach (FileSystemInfo item in folder.EnumerateFileSystemInfos("*", SearchOption.AllDirectories))
            {
                item.Attributes = item is DirectoryInfo ? FileAttributes.Directory : FileAttributes.Normal;
            }
            folder.Attributes = FileAttributes.Directory;
            folder.Delete(true);
        }

        /// <summary>
        /// Creates the folder. With recreate an existing one is emptied first; without, it is kept
        /// as it is.
        /// </summary>
        public static void DirectoryCreate(string path, bool recreate)
        {
            if (recreate)
            {
                RemoveDirectory(path);
            }
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Sets the attributes of an existing file (or folder); nothing happens when it does not
        /// exist.
        /// </summary>
        public static void SetFileAttributes(string path, FileAttributes attributes)
        {
            if (File.Exists(path) || Directory.Exists(path))
            {
                File.SetAttributes(path, attributes);
            }
        }

        /// <summary>
        /// Sets the attributes of an existing folder; nothing happens when it does not exist.
        /// </summary>
        public static void SetDirectoryAttributes(string path, FileAttributes attributes)
        {
            if (Directory.Exists(path))
            {
                new DirectoryInfo(path).Attributes = attributes | FileAttributes.Directory;
            }
        }

        /// <summary>
        /// Moves the file, replacing the target; nothing happens when the source does not exist.
        /// </summary>
        public static void MoveFile(string source, string target)
        {
            if (File.Exists(source))
            {
                RemoveFile(target);
                File.Move(source, target);
            }
        }

        /// <summary>
        /// Copies the files of source into target (and its sub-folders when recursive), creating
        /// folders as needed. An existing file is replaced only with OverwriteMethod.Always. With
        /// reportProgress, CopyProgressChanged is raised after each file.
        /// </summary>
        public static void DirectoryCopy(string source, string target, bool recursive, OverwriteMethod overwrite, bool reportProgress)
        {
            string root = Path.GetFullPath(source);
            string[] files = Directory.GetFiles(root, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            Directory.CreateDirectory(target);
            if (recursive)
            {
                foreach (string folder in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
                {
                    Directory.CreateDirectory(Path.Combine(target, folder.Substring(root.Length + 1)));
                }
            }
            for (int i = 0; i < files.Length; i++)
            {
                string copy = Path.Combine(target, files[i].Substring(root.Length + 1));
                if (!File.Exists(copy) || overwrite == OverwriteMethod.Always)
                {
                    RemoveFile(copy);
                    File.Copy(files[i], copy);
                }
                if (reportProgress)
                {
                    CopyProgressChanged?.Invoke(null, new CopyProgressEventArgs((i + 1) * 100 / files.Length));
                }
            }
        }
    }
}
