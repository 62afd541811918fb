/*
 * File and folder operations for a WinForms UI. Most of them show their own message boxes and wait
 * cursor instead of throwing to the caller; CopyDirectory lets errors propagate, and
 * DeleteDirectory just returns false. Batch moves and copies share static state: StartTransaction
 * clears the yes-to-all and refusal flags, MoveFile and CopyFile read and set these flags while
 * prompting about name clashes, and EndTransaction clears yes-to-all and reports whether any move
 * was refused. IsSingleFileOperation chooses between a plain Yes/No prompt and the multi-file
 * dialog with Yes to All. Because the flags are static, overlapping batches would share one set of
 * them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TALTANOR.Common
{
    public static class DortatroFileMgmt
    {
        /// <summary>
        /// Set once the user picks Yes to All in MoveFile or CopyFile. Later clashes in the same
        /// batch are then overwritten without asking.
        /// </summary>
        private static bool _yesToAllSelected ;
        /// <summary>
        /// Set by MoveFile whenever a move is refused: No, Cancel, a No in the single-file prompt,
        /// or a move onto the file itself. EndTransaction returns it. CopyFile never sets it.
        /// </summary>
        private static bool _selectedIndexUnChanged;
        /// <summary>
        /// Keeps its last assigned value. RenameFile sets it to true and nothing in this class sets
        /// it back, so a caller starting a batch must set it to false itself.
        /// </summary>
        private static bool _isSingleFileOperation;

        /// <summary>
        /// Call before a group of MoveFile or CopyFile calls, so that a Yes to All or refusal from
        /// an earlier batch does not carry over.
        /// </summary>
        public static void StartTransaction()
        {
            _yesToAllSelected = false;
            _selectedIndexUnChanged = false;
        }

        /// <summary>
        /// Clears yes-to-all but leaves the refusal flag as is. The result is true if any move
        /// since StartTransaction was declined; the next StartTransaction clears it.
        /// </summary>
        public static bool EndTransaction()
        {
            _yesToAllSelected = false;
            return _selectedIndexUnChanged;
        }

        public static bool IsSingleFileOperation
        {
            get { return _isSingleFileOperation; }
            set { _isSingleFileOperation = value; }
        }

        // Rename the file
        public static bool RenameFile(DortatroFile file, string to)
        {
            string fileFullPathWithoutExtension = file.FullFileName;
            string directory = file.FileInfo.DirectoryName;

            // The new base name gets the existing extension appended after a dot. Example: to
            // "report" with FileExtension "pdf" gives report.pdf in the same folder.
            string toFile = to + "."+file.FileExtension;

            string destPath = System.IO.Path.Combine(directory, toFile);

            // Forces the plain Yes/No prompt if the target name is taken. The flag stays true
            // after this call returns.
            IsSingleFileOperation = true;
            return MoveFile(file, destPath);
        }

        // Delete the file
        public static void DeleteFile(DortatroFile file)
        {
            // A file that is already gone is skipped silently, and no message is shown.
            if (file.FileInfo.Exists)
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Sets the attributes to Normal first, since deleting a read-only file fails.
                    file.FileInfo.Attributes = FileAttributes.Normal;
                    file.FileInfo.Delete();
                }
                catch (Exception ex)
                {
                    string errorCaption = Application.ProductName; // using icons not good to set title as Information
                    MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }


        // DeleteFiles
        public static void DeleteFiles(List<DortatroFile> files)
        {
            // Each file reports its own error in a dialog, and the loop continues with the next
            // file. Nothing is returned, so the caller cannot tell which files remain.
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                foreach (DortatroFile file in files)
                {
                    DeleteFile(file);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Moves a file to toPath and asks the user when the name is taken. It returns false only
        /// when the user declines or the target is the file itself, and records that refusal for
        /// EndTransaction.
        /// </summary>
        public static bool MoveFile(DortatroFile file, string toPath)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Becomes true only on paths that reach the move below; every declined path
                // returns early.
                bool shouldMove = false;

                //validation check - user cannot move a file into itself
                if (String.Compare(file.FullPathName, toPath, true) == 0)
                {
                    // The same-path test above ignores case, so C:\A.txt and c:\a.txt count as one
                    // file. The user is told and nothing is moved.
                    MessageBox.Show(CommonStrings.Text_CannotMoveFileMsg + ": " + (file.Name),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _selectedIndexUnChanged = true;
                    return false;
                }

                // A missing source goes to the else branch. The exception thrown there is caught
                // below and shown in a message box.
                if (file.FileInfo.Exists)
                {
                    if (!File.Exists(toPath))
                    {
                        shouldMove = true;
                    }
                    else
                    {
                        // Batch mode uses the three-way dialog with Yes to All, while single-file
                        // mode uses a plain Yes/No box.
                        if (!_isSingleFileOperation)
                        {
                            // After Yes to All, clashes are overwritten without asking until
                            // StartTransaction or EndTransaction clears the flag.
                            if (_yesToAllSelected)
                            {
                                shouldMove = true;
                            }
                            else
                            {
                                MultiFileOperationMessageBox ownerBox = new MultiFileOperationMessageBox();
                                MessageBoxResult result = ownerBox.ShowMessageDialog(CommonStrings.Text_FileAlreadyExists + Environment.NewLine + Environment.NewLine + toPath, Application.ProductName);

                                switch (result)
                                {
                                    case MessageBoxResult.Yes:
                                        shouldMove = true;
                                        break;
                                    case MessageBoxResult.YesToAll:
                                        shouldMove = true;
                                        _yesToAllSelected = true;
                                        break;
                                    // No stops only this file and marks the batch as refused.
                                    case MessageBoxResult.No:
                                        _selectedIndexUnChanged = true;
                                        return false;
                                    // Cancel does not end the batch here. It returns false for
                                    // this file only, so stopping the remaining moves is up to the
                                    // caller.
                                    case MessageBoxResult.Cancel:
                                    default:
                                        _selectedIndexUnChanged = true;
                                        return false;
                                }
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(CommonStrings.Text_FileAlreadyExists + Environment.NewLine + Environment.NewLine + toPath, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                shouldMove = true;
                            }
                            else
                            {
                                _selectedIndexUnChanged = true;
                                return false;
                            }
                        }
                    }

                    if (shouldMove)
                    {
                        //overwrite existing file if already exists (since we are doing the checks already), else we get exception.

                        if (File.Exists(toPath))
                        {
                            File.Delete(toPath);
                        }
                        // Normal attributes let a read-only source be moved.
                        file.FileInfo.Attributes = FileAttributes.Normal;
                        file.FileInfo.MoveTo(toPath);
                    }
                }
                else
                {
                    // The message names the file. The catch below shows it, so the caller sees an
                    // error dialog rather than an exception.
                    throw new Exception("Error moving the file '" + file.FullFileName + "' ");
                }
            }
            catch (Exception ex)
            {
                string errorCaption = Application.ProductName; // using icons not good to set title as Information
                MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return true;
        }

        /// <summary>
        /// Copies sourceFile to destFile and asks the user when destFile exists. It returns false
        /// only when the user declines, and a missing source does nothing. Unlike MoveFile, it
        /// never records a refusal for EndTransaction.
        /// </summary>
        public static bool CopyFile(string sourceFile, string destFile)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                bool copyFile = false;
                //validation check - user can copy a file to itself.

                if (File.Exists(sourceFile))
                {
                    // Exact, case-sensitive string match, unlike MoveFile's check. A copy onto
                    // itself makes a numbered copy in the same folder instead of asking.
                    if (sourceFile == destFile)
                    {
                        string fileName = Path.GetFileName(destFile);
                        string originalFileName = fileName;
                        string directoryName = Path.GetDirectoryName(destFile);

                        // Example: for a.txt it tries "Copy of a.txt", then "Copy (2) of a.txt",
                        // "Copy (3) of a.txt" and so on until a name is free.
                        int copyCounter = 1;
                        fileName = "Copy of " + fileName;

                        while (File.Exists(directoryName + Path.DirectorySeparatorChar + fileName))
                        {
                            copyCounter++;
                            fileName = "Copy (" + copyCounter + ") of " + originalFileName;
                        }

                        // Copies without the overwrite flag, into the first name the loop found
                        // free.
                        File.Copy(sourceFile, directoryName + Path.DirectorySeparatorChar + fileName);
                    }
                    else if (File.Exists(destFile))
                    {
                        if (!_isSingleFileOperation)
                        {
                            if (!_yesToAllSelected)
                            {
                                MultiFileOperationMessageBox ownerBox = new MultiFileOperationMessageBox();
                                MessageBoxResult result = ownerBox.ShowMessageDialog(CommonStrings.Text_FileAlreadyExists + Environment.NewLine + Environment.NewLine + destFile, Application.ProductName);

                                switch (result)
                                {
                                    case MessageBoxResult.Yes:
                                        copyFile = true;
                                        break;
                                    case MessageBoxResult.YesToAll:
                                        copyFile = true;
                                        _yesToAllSelected = true;
                                        break;
                                    // Returns without copying. Unlike MoveFile, the refusal is not
                                    // stored for EndTransaction.
                                    case MessageBoxResult.No:
                                        return false;
                                    case MessageBoxResult.Cancel:
                                    default:
                                        return false;
                                }
                            }
                            else
                            {
                                copyFile = true;
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(CommonStrings.Text_FileAlreadyExists + Environment.NewLine + Environment.NewLine + destFile,
                                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                copyFile = true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        copyFile = true;
                    }

                    if (copyFile)
                    {
                        // Overwrite is on because either no file existed or the user agreed to
                        // replace it.
                        File.Copy(sourceFile, destFile, true);
                    }
                }
            }
            catch (Exception ex)
            {
                string errorCaption = Application.ProductName; // using icons not good to set title as Information
                MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return true;
        }

        /// <summary>
        /// Uses DortatroFile.FILE_EXTENSIONS_ALL as the pattern list.
        /// </summary>
        public static List<DortatroFile> GetFiles(DirectoryInfo directoryInfo)
        {
            return DortatroFileMgmt.GetFiles(directoryInfo, DortatroFile.FILE_EXTENSIONS_ALL);
        }

        /// <summary>
        /// Results from all patterns are appended without removing duplicates, so overlapping
        /// patterns such as "*.txt" and "*t" list the same file twice.
        /// </summary>
        public static List<DortatroFile> GetFiles(DirectoryInfo directoryInfo, string[] searchPatterns)
        {

            //Eventhough the extensions patterns are case insenstive validate to handle cases
            //where the user may itroduce error.


            List<DortatroFile> files = new List<DortatroFile>();

            foreach (string searchPattern in searchPatterns)
            {
                string fileSearchPattern = searchPattern;
                // Prefixes * so that a bare extension such as ".pdf" becomes "*.pdf". Patterns
                // that already start with * are left unchanged.
                if (!fileSearchPattern.StartsWith("*"))
                {
                    fileSearchPattern = fileSearchPattern.Insert(0, "*");
                }
                FileInfo[] fis;
                try
                {
                    fis = directoryInfo.GetFiles(fileSearchPattern);
                }
                catch (UnauthorizedAccessException)
                {
                    // A folder that cannot be read counts as having no matches for this pattern,
                    // and the loop goes on.
                    fis = new FileInfo[0];
                }
                catch (DirectoryNotFoundException dirNotFoundException)
                {
                    // A missing folder is recreated level by level, and the method returns at once
                    // with the files gathered so far; the remaining patterns are not searched.
                    string[] directories = directoryInfo.FullName.Split('\\');

                    // A path with fewer than two parts is not rebuilt, so nothing is created.
                    if (directories.Length < 2)
                    {
                        return files;
                    }

                    // A bare drive such as "C:" gets a separator so the rebuild starts at the
                    // drive root.
                    string dir = directories[0].EndsWith(":") ? directories[0] + Path.DirectorySeparatorChar : directories[0];

                    // Example: C:\Data\Shop splits into C:, Data and Shop. dir starts at C:\, then
                    // becomes C:\Data and C:\Data\Shop, and each missing level is created in turn.
                    for (int i = 1; i < directories.Length; i++)
                    {
                        dir = Path.Combine(dir, directories[i]);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                    }
                    return files;
                }
                foreach (FileInfo fi in fis)
                {
                    files.Add(new DortatroFile(fi.FullName));
                }
            }
            return files;
        }

        /// <summary>
        /// Returns true only when it created the folder. An existing folder, or any failure, shows
        /// a message and returns false.
        /// </summary>
        public static bool CreateNewDirectory(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    MessageBox.Show(CommonStrings.Text_FolderAlreadyExists, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    Directory.CreateDirectory(path);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;

        }

        public static bool RenameDirectory(DirectoryInfo directory, string newName)
        {
            try
            {
                //validation
                if (!directory.Exists)
                {
                    MessageBox.Show(CommonStrings.Text_FolderNotExist, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Using newName as a search pattern looks among the folder's own children, so this
                // rejects a name already used by a subfolder inside the folder being renamed.
                if (directory.GetDirectories(newName).Length != 0)
                {
                    MessageBox.Show(CommonStrings.Text_FolderAlreadyExists, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Parent is null for a drive root. The resulting exception is shown in a message
                // box, and the method returns false.
                string newFullName = Path.Combine(directory.Parent.FullName, newName);

                // A sibling folder that already has newName makes the method return false without
                // a message.
                if (Directory.Exists(newFullName))
                    return false;

                directory.MoveTo(newFullName);
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        public static bool DeleteDirectory(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            // A missing path returns false without touching the disk.
            if (!di.Exists) return false;

            return DortatroFileMgmt.DeleteDirectory(di);
        }

        public static bool DeleteDirectory(DirectoryInfo directory)
        {
            try
            {
                // Clears the attributes on every file below the folder first, because a read-only
                // file would make the recursive Delete fail. Any failure returns false without a
                // message.
                DortatroFileMgmt.SetDirectoryFileProperties(directory, FileAttributes.Normal);
                directory.Delete(true);
                return true;
            }
            catch
            {
                return false;
            }

        }
        // THis is not part of the C# mscorlib, hence created manually.
        private static void SetDirectoryFileProperties(DirectoryInfo directory, FileAttributes attributes)
        {
            // Depth-first: it recurses into subfolders before setting this folder's files. The
            // attributes of the folders themselves are not changed.
            foreach (DirectoryInfo subdirectoryInfo in directory.GetDirectories())
            {
                DortatroFileMgmt.SetDirectoryFileProperties(subdirectoryInfo, attributes);
            }
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Attributes = attributes;
            }
        }


        /// <summary>
        /// Merges into an existing destination and overwrites files of the same name. Errors are
        /// thrown to the caller. When the destination lies inside the source, the destination
        /// folder itself is skipped.
        /// </summary>
        public static void CopyDirectory(string fromPath, string toPath)
        {
            // rootDestination is the full destination path without a trailing separator. It is
            // computed once, so every level of recursion compares against the same value.
            CopyDirectory(fromPath, toPath, Path.GetFullPath(toPath).TrimEnd(Path.DirectorySeparatorChar));
        }

        private static void CopyDirectory(string fromPath, string toPath, string rootDestination)
        {
            // Create the destination directory if it doesn't already exist. 
            if (!Directory.Exists(toPath))
            {
                Directory.CreateDirectory(toPath);
            }

            // Use Directory.GetFileSystemEntries to return a list of all the files and directories in the source directory. 
            // It returns the fully qualified paths of each file and directory contained in the specified directory. 
            // It doesn’t return the contents of any of the subdirectories. 
            foreach (string filePath in Directory.GetFileSystemEntries(fromPath))
            {
                // Case-insensitive compare of full paths. Skipping the destination stops endless
                // copying when it lies inside the source, for example when copying C:\A to
                // C:\A\Backup.
                if (String.Compare(Path.GetFullPath(filePath), rootDestination, true) == 0)
                {
                    continue;
                }
                if (Directory.Exists(filePath))
                {
                    // Return the last portion of the specified path - the directory name.
                    string pathLastPart = Path.GetFileName(filePath);
                    // Combine the destination path with the subdirectory name.
                    string destinationDirectoryPath = Path.Combine(toPath, pathLastPart);
                    // Recursively call this method, specifying the path of the subdirectory as the source and the destinationDirectoryPath as the new destination directory.
                    CopyDirectory(filePath, destinationDirectoryPath, rootDestination);
                }
                else
                {
                    string fileName = Path.GetFileName(filePath);
                    string destFile = Path.Combine(toPath, fileName);
                    // Overwrites files of the same name in the destination; files that exist only
                    // in the destination are kept.
                    File.Copy(filePath, destFile, true);
                }
            }
        }

        public static DirectoryInfo[] GetSubDirectories(DirectoryInfo directory)
        {
            string path = directory.FullName;

            List<DirectoryInfo> directories = new List<DirectoryInfo>();
            // Returns an empty array when the folder itself cannot be listed. Otherwise it keeps
            // only the children that can also be listed, so denied or vanished folders are
            // dropped.
            if (DortatroFileMgmt.IsDirectoryUserAccessible(path))
            {
                foreach (string dir in Directory.GetDirectories(path))
                {
                    if (DortatroFileMgmt.IsDirectoryUserAccessible(dir))
                    {
                        directories.Add(new DirectoryInfo(dir));
                    }
                }
            }
            return directories.ToArray();
        }


        //checks if the user has permissions to access the directory
        private static bool IsDirectoryUserAccessible(string path)
        {
            // Probes access by listing subfolders. Only the two caught exception types give false;
            // any other exception propagates to the caller.
            bool state = false;
            try
            {
                Directory.GetDirectories(path);
                state = true;
            }
            catch (UnauthorizedAccessException) { }
            // A folder removed since it was listed (a busy temp folder) is left out, so the rest
            // of its level is still read.
            catch (DirectoryNotFoundException) { }
            return state;
        }

        internal static byte[] ConvertStringToByteArray(string str)
        {
            // UTF-16 little-endian, two bytes per character, with no byte order mark; for example
            // "AB" gives 41 00 42 00.
            return new UnicodeEncoding().GetBytes(str);
        }

        internal static string ConvertByteArrayToString(byte[] byteArray)
        {
            string s = new UnicodeEncoding().GetString(byteArray);
            // Splitting on NUL and dropping empty parts keeps the first non-empty run of text.
            // Example: "abc\0\0" gives "abc", and "\0abc" also gives "abc".
            string[] parts = s.Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length > 0) //added since sometimes systemfavorites had less items than systemsettings
                return parts[0];  // removes the trailing \0 chars 

            // An empty array, or one holding only NUL characters, ends here.
            return string.Empty;
        }
    }
}
