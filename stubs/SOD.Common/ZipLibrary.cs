// Stand-in for the maker's SOD.Common.ZipLibrary: password-protected zip archives, handed on to
// SharpZipLib. Only the members the program calls.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SOD.Common
{
    public enum ZipCompressionLevel { None = 0, Fast = 1, Normal = 6, Maximum = 9 }

    public enum OverwriteMethod { Never, Always, Prompt }

    public static class ZipLibrary
    {
        /// <summary>
        /// Progress of ExtractArchive in percent of the entries extracted.
        /// </summary>
        public class ArchiveProgressEventArgs : EventArgs
        {
            public ArchiveProgressEventArgs(int progressPercentage)
            {
                ProgressPercentage = progressPercentage;
            }

            public int ProgressPercentage { get; private set; }
        }

        public static event EventHandler<ArchiveProgressEventArgs> ArchiveProgressChanged;

        /// <summary>
        /// Zips the given files into zipFile. Entry names are the files' paths relative to baseDir.
        /// The last two arguments are not used here.
        /// </summary>
        public static void CreateArchive(string zipFile, string[] files, string baseDir, string password,
            ZipCompressionLevel level, object filter, object options)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
            {
                zip.SetLevel((int)level);
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                string root = Path.GetFullPath(baseDir);
                foreach (string file in files)
                {
                    string full = Path.GetFullPath(file);
                    string name = full.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                        ? full.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar, '/', '\\') : Path.GetFileName(full);
                    ZipEntry entry = new ZipEntry(ZipEntry.CleanName(name)) { DateTime = File.GetLastWriteTime(full) };
                    zip.PutNextEntry(entry);
                    using (FileStream input = File.OpenRead(full))
                        input.CopyTo(zip);
                    zip.CloseEntry();
                }
            }
        }

        /// <summary>
        /// Extracts every entry of zipFile under destDir. With OverwriteMethod.Never an existing file
        /// is kept. ArchiveProgressChanged is raised as each entry is taken. The fourth and last arguments
        /// are not used here.
        /// </summary>
        public static void ExtractArchive(string zipFile, string destDir, string password, object filter,
            OverwriteMethod overwrite, bool flatten)
        {
            using (ZipFile zip = new ZipFile(zipFile))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;
                long done = 0;
                foreach (ZipEntry entry in zip)
                {
                    done++;
                    ArchiveProgressChanged?.Invoke(null, new ArchiveProgressEventArgs((int)(done * 100 / zip.Count)));
                    string target = Path.Combine(destDir, entry.Name.Replace('/', Path.DirectorySeparatorChar));
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    if (File.Exists(target) && overwrite == OverwriteMethod.Never)
                        continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(target))
                        input.CopyTo(output);
                }
            }
        }
    }
}
