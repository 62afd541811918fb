/*
 * Runs a small script of file commands from an extraction directory against a device drive.
 * LoadFile reads maintenance.txt or finalize.txt and drops comment lines and short lines.
 * ProcessMaintenance then replaces every '@' with the drive letter and routes each line by its
 * leading keyword to a one-, two- or multi-parameter handler. Wildcard deletes and copies go
 * through DeleteFiles and CopyFiles. Lines run in file order. Failures on DEL and MD lines are
 * swallowed per line, while an exception from a COPY, RENAME or ATTR line silently ends the rest
 * of the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SOD.Common;
using System.Text.RegularExpressions;
using TALTANOR.Common;

namespace TALTANOR.Update
{
    class Maintenance
    {
        /// <summary>
        /// Set once by the constructor; only the two script names are resolved against it, and
        /// paths inside the scripts are used as written.
        /// </summary>
        private string _tempExtractionLocalDir;
        public Maintenance(string extractionPath)
        {
            _tempExtractionLocalDir = extractionPath;
        }
        public enum EFileType
        {
            MaintenanceFile,
            FinalizeFile,
        }
        /// <summary>
        /// Returns the script's lines in order, or an empty list when the file is absent. A line is
        /// dropped when it is shorter than five characters, starts with an apostrophe, or starts
        /// with REM in any case; for example "MD x" has four characters and is skipped.
        /// </summary>
        private List<string> LoadFile(EFileType type)
        {
            string FileName = string.Empty;
            switch (type)
            {
                case EFileType.MaintenanceFile:
                    FileName = Path.Combine(_tempExtractionLocalDir, "maintenance.txt");
                    break;
                case EFileType.FinalizeFile:
                    FileName = Path.Combine(_tempExtractionLocalDir, "finalize.txt");
                    break;
            }
            List<string> retValue = new List<string>();
            if (!File.Exists(FileName))
            {
                return retValue;
            }
            TextReader reader = new StreamReader(FileName);
            while (true)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                if (line.Length < 5)
                {
                    continue;
                }
                if (line[0] == '\'')
                {
                    continue;
                }
                if (line.ToUpper().StartsWith("REM"))
                {
                    continue;
                }
                retValue.Add(line);

            }
            reader.Close();
            return retValue;
        }

        /// <summary>
        /// Uses the same name mapping as LoadFile; an unlisted type gives false.
        /// </summary>
        public bool Exist(EFileType type)
        {
            string FileName = string.Empty;
            switch (type)
            {
                case EFileType.MaintenanceFile:
                    FileName = Path.Combine(_tempExtractionLocalDir, "maintenance.txt");
                    break;
                case EFileType.FinalizeFile:
                    FileName = Path.Combine(_tempExtractionLocalDir, "finalize.txt");
                    break;
                default:
                    return false;
            }
            return File.Exists(FileName);
        }
        /// <summary>
        /// Only the first character of DriveLetter is used, so "E:" and "E" behave alike; with "E:"
        /// the line "DEL @:\temp\a.txt" becomes "DEL E:\temp\a.txt", and every '@' on a line is
        /// replaced, not just the first. An empty DriveLetter throws inside the try and ends the
        /// run.
        /// </summary>
        public void ProcessMaintenance(EFileType type, string DriveLetter)
        {
            List<string> list = LoadFile(type);
            if (list.Count == 0)
            {
                return;
            }
            try
            {
                foreach (string str in list)
                {
                    string sCmd = str.Replace('@', DriveLetter[0]);
                    // Keywords are matched as prefixes in this order, so any line beginning with
                    // DEL or MD goes to the one-parameter handler; a line matching no keyword is
                    // skipped without notice.
                    if (sCmd.ToUpper().StartsWith("DEL") || sCmd.ToUpper().StartsWith("MKD") || sCmd.ToUpper().StartsWith("MD"))
                    {
                        Execute1ParameterCmds(sCmd);
                        continue;
                    }
                    if (sCmd.ToUpper().StartsWith("COPY") || sCmd.ToUpper().StartsWith("RENAME"))
                    {
                        Execute2ParameterCmds(sCmd);
                        continue;
                    }
                    if (sCmd.ToUpper().StartsWith("ATTR"))
                    {
                        ExecuteMultiParameterCmds(sCmd);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is only kept in a local and nothing is logged or rethrown, so the
                // caller sees a normal return and the remaining lines are not run.
                string Message = ex.Message;
            }
        }
        /// <summary>
        /// The keyword is the first space-separated token and the path is everything after it,
        /// trimmed, so a path may contain spaces here: "DEL E:\My Files\a.txt" gives DEL and E:\My
        /// Files\a.txt. Exceptions are swallowed so the next script line still runs.
        /// </summary>
        private void Execute1ParameterCmds(string s)
        {
            string[] arrInput = s.Split(new char[] { ' ' });
            string Operator = arrInput[0].ToUpper();
            string SourceFileName = s.Remove(0, arrInput[0].Length);
            SourceFileName = SourceFileName.Trim();
            try
            {
                if (Operator.StartsWith("DEL"))
                {
                    // A '*' or '?' anywhere in the path selects pattern deletion; otherwise an
                    // existing file is removed, else an existing directory, and a missing path
                    // does nothing.
                    if (SourceFileName.Contains("*") || SourceFileName.Contains("?"))
                    {
                        DeleteFiles(SourceFileName);
                    }
                    else if (File.Exists(SourceFileName) || Directory.Exists(SourceFileName))
                    {
                        if (File.Exists(SourceFileName))
                        {
                            FileSystemHelper.RemoveFile(SourceFileName);
                        }
                        else
                        {
                            FileSystemHelper.RemoveDirectory(SourceFileName);
                        }
                    }

                }
                else if (Operator.StartsWith("MKD") || Operator.StartsWith("MD"))
                {
                    // CreateDirectory also creates missing parent folders, so "MD E:\a\b" works
                    // when E:\a does not exist.
                    if (!Directory.Exists(SourceFileName))
                    {
                        Directory.CreateDirectory(SourceFileName);
                    }
                }
            }
            catch
            {
                // ignore exceptions, and go on.
            }
        }
        /// <summary>
        /// Source and destination are tokens 1 and 2 of a split on single spaces, so neither path
        /// may contain a space, and a line with fewer than three tokens throws out to
        /// ProcessMaintenance. The keyword must equal COPY or RENAME exactly; any other line routed
        /// here does nothing.
        /// </summary>
        private void Execute2ParameterCmds(string sCmd)
        {
            string s = sCmd;
            string[] arrInput = s.Split(new char[] { ' ' });
            string SourceFileName = arrInput[1];
            string DestFileName = arrInput[2];
            string Operator = arrInput[0].ToUpper();

            if (Operator == "COPY")
            {
                // Only a '*' anywhere in the line selects the pattern copy, which treats
                // DestFileName as a folder.
                if (s.Contains("*"))
                {
                    CopyFiles(SourceFileName, DestFileName);
                    return;
                }
                if (File.Exists(SourceFileName))
                {
                    // The source attributes are read first. An existing target is reset to Normal
                    // so that a read-only file can be overwritten, and the source attributes are
                    // then put back on the copy.
                    FileAttributes attr = File.GetAttributes(SourceFileName);
                    if (File.Exists(DestFileName))
                    {
                        File.SetAttributes(DestFileName, FileAttributes.Normal);
                    }
                    File.Copy(SourceFileName, DestFileName, true);
                    File.SetAttributes(DestFileName, attr);
                }
                return;
            }
            else if (Operator == "RENAME")
            {
                // The source is cleared to Normal and an existing target is removed, because
                // File.Move does not overwrite; the saved attributes are then applied under the
                // new name.
                if (File.Exists(SourceFileName))
                {
                    FileAttributes attr = File.GetAttributes(SourceFileName);
                    File.SetAttributes(SourceFileName, FileAttributes.Normal);
                    if (File.Exists(DestFileName))
                    {  // file already exist; need to delete it first.
                        FileSystemHelper.RemoveFile(DestFileName);
                    }
                    File.Move(SourceFileName, DestFileName);
                    File.SetAttributes(DestFileName, attr);
                }
                return;
            }
        }
        /// <summary>
        /// The path is token 1, each later token is a flag, and iNumParams is the last index. For
        /// "ATTR E:\a.txt +R +H" the upper bound is 3, the loop reads tokens 2 and 3, and the
        /// result is ReadOnly | Hidden. A line with only a path changes nothing.
        /// </summary>
        private void ExecuteMultiParameterCmds(string sCmd)
        {
            string[] arrInput = sCmd.Split(new char[] { ' ' });
            string Operator = arrInput[0];
            string s = sCmd.Remove(0, arrInput[0].Length).Trim();
            int iNumParams = arrInput.GetUpperBound(0);
            string SourceFileName = arrInput[1];
            if (Operator.ToUpper().StartsWith("ATTR"))
            {
                if (File.Exists(SourceFileName) || Directory.Exists(SourceFileName))
                {
                    if (iNumParams > 1)
                    {
                        File.SetAttributes(SourceFileName, FileAttributes.Normal);
                        FileAttributes fatts = (FileAttributes)0;
                        for (int i = 2; i <= iNumParams; i++)
                        {
                            string p = arrInput[i].ToUpper();
                            if (p == "+R")
                            {
                                fatts |= FileAttributes.ReadOnly;
                            }
                            if (p == "+H")
                            {
                                fatts |= FileAttributes.Hidden;
                            }
                        }
                        // This replaces the whole attribute set with just the +R and +H flags
                        // found; other flags such as +S add nothing, and nothing already on the
                        // item is kept.
                        File.SetAttributes(SourceFileName, fatts);
                    }
                }
                return;
            }

        }
        /// <summary>
        /// Splits the argument into a folder and a pattern and lets GetFiles do the '*' and '?'
        /// matching: "E:\tmp\*.log" gives folder E:\tmp and pattern *.log. Subfolders are not
        /// searched, and any error, such as a missing folder, ends the loop silently.
        /// </summary>
        private void DeleteFiles(string path)
        {
            try
            {
                string PathName = Path.GetDirectoryName(path);
                string FileName = path.Remove(0, PathName.Length + 1);
                DirectoryInfo dirInfo = new DirectoryInfo(PathName);
                FileInfo[] loFileInfo = dirInfo.GetFiles(FileName);
                foreach (FileInfo loFile in loFileInfo)
                {
                    if (File.Exists(loFile.FullName))
                    {
                        FileSystemHelper.RemoveFile(loFile.FullName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists every file in the source folder and keeps those whose names match the pattern
        /// through Wildcard, ignoring case. For example, "COPY E:\src\*.dat E:\dst" copies each
        /// .dat file to E:\dst under its own name. An existing target is reset to Normal before it
        /// is overwritten, but unlike the single-file copy the source attributes are not reapplied.
        /// </summary>
        private void CopyFiles(string src, string dest)
        {
            try
            {
                string PathName = Path.GetDirectoryName(src);
                string FileName = src.Remove(0, PathName.Length + 1);
                DirectoryInfo dirInfo = new DirectoryInfo(PathName);
                FileInfo[] loFileInfo = dirInfo.GetFiles();
                Wildcard wildcardRegex = new Wildcard(FileName, RegexOptions.IgnoreCase);
                foreach (FileInfo loFile in loFileInfo)
                {
                    if (wildcardRegex.IsMatch(loFile.Name))
                    {
                        string outPuthPath = Path.Combine(dest, loFile.Name);
                        if (File.Exists(outPuthPath))
                        {
                            File.SetAttributes(outPuthPath, FileAttributes.Normal);
                        }
                        if (File.Exists(loFile.FullName))
                        {
                            File.Copy(loFile.FullName, outPuthPath, true);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Walks depth first, yielding the matching files of every subfolder before those of this
        /// folder, and then calls Directory.Delete on the folder. As an iterator it does nothing
        /// until enumerated, and each folder is deleted only when enumeration moves past its last
        /// file. A non-recursive Directory.Delete throws if the folder still holds anything, such
        /// as files not matching the pattern.
        /// </summary>
        private IEnumerable<FileInfo> GetFilesRecursive(DirectoryInfo dirInfo, string searchPattern)
        {

            foreach (DirectoryInfo dirInfoLoop in dirInfo.GetDirectories())
            {
                foreach (FileInfo fileInfo in GetFilesRecursive(dirInfoLoop, searchPattern))
                {
                    yield return fileInfo;
                }
            }

            foreach (FileInfo fileInfo in dirInfo.GetFiles(searchPattern))
            {
                yield return fileInfo;
            }

            Directory.Delete(dirInfo.FullName);
        }
    }
}
