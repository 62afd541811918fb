/*
 * Exercises DortatroFileMgmt on a fresh temporary folder for each test: creating and deleting
 * folders, copying, renaming and deleting files, numbering a copy made onto itself, and listing
 * only the known data file extensions.
 */
using System;
using System.IO;
using System.Linq;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class FileMgmtTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mgmt-" + Guid.NewGuid().ToString("N"));

        public FileMgmtTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        [Fact]
        public void FilesAreCopiedRenamedAndDeletedInANewFolderThatIsThenRemoved()
        {
            string source = Path.Combine(_dir, "RUN1.LSM");
            File.WriteAllText(source, "data");
            string folder = Path.Combine(_dir, "Ford");

            Assert.True(DortatroFileMgmt.CreateNewDirectory(folder));
            Assert.True(DortatroFileMgmt.CopyFile(source, Path.Combine(folder, "RUN1.LSM")));
            // RenameFile takes a base name only, and the .LSM extension is kept.
            Assert.True(DortatroFileMgmt.RenameFile(new DortatroFile(Path.Combine(folder, "RUN1.LSM")), "IDLE"));
            Assert.Equal(new[] { "IDLE.LSM" }, Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
            Assert.Equal("data", File.ReadAllText(Path.Combine(folder, "IDLE.LSM")));

            DortatroFileMgmt.DeleteFile(new DortatroFile(Path.Combine(folder, "IDLE.LSM")));

            Assert.Empty(Directory.GetFiles(folder));
            Assert.True(DortatroFileMgmt.DeleteDirectory(folder));
            Assert.False(Directory.Exists(folder));
            // Everything was done on the copy, so the source file is untouched.
            Assert.True(File.Exists(source));
        }

        [Fact]
        public void CopyOntoItselfMakesANumberedDuplicate()
        {
            string source = Path.Combine(_dir, "SHOT.BMP");
            File.WriteAllText(source, "pixels");

            // Copying a file onto itself makes "Copy of SHOT.BMP"; a second copy finds that name
            // taken and makes "Copy (2) of SHOT.BMP".
            DortatroFileMgmt.CopyFile(source, source);
            DortatroFileMgmt.CopyFile(source, source);

            Assert.True(File.Exists(Path.Combine(_dir, "Copy of SHOT.BMP")));
            Assert.True(File.Exists(Path.Combine(_dir, "Copy (2) of SHOT.BMP")));
        }

        [Fact]
        public void GetFilesListsOnlyKnownExtensions()
        {
            File.WriteAllText(Path.Combine(_dir, "RUN1.LSM"), "a");
            File.WriteAllText(Path.Combine(_dir, "SCAN.XML"), "b");
            File.WriteAllText(Path.Combine(_dir, "NOTES.TXT"), "c");

            // The names are sorted, so the directory's own order does not matter; .TXT is not
            // among the listed extensions.
            string[] names = DortatroFileMgmt.GetFiles(new DirectoryInfo(_dir)).Select(f => f.FullFileName).OrderBy(n => n).ToArray();

            Assert.Equal(new[] { "RUN1.LSM", "SCAN.XML" }, names);
        }
    }
}
