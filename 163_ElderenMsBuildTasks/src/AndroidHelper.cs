/*
 * Static file-system helpers that turn a template folder into a ready project tree. They copy
 * folders with optional recursion and lowercased file names, move a named subfolder to a new name,
 * rewrite text placeholders in place and strip the .json extension from file names. They hold no
 * state and act directly on the paths they are given, so the caller sets the order: for example, a
 * folder must be renamed before files under its new path are rewritten.
 */
using System;
using System.Collections.Generic;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using System.IO;

namespace Elderen.MsBuild.Tasks
{
    public static class AndroidHelper
    {
        /// <summary>
        /// Copies every file of sourceDirName into destDirName, creating the destination if needed
        /// and overwriting files already there. With copySubDirs it recurses into each subfolder
        /// with the same flags, so the whole tree is mirrored. With filesToLower only file names
        /// are lowercased; folder names keep their case.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs, bool filesToLower)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                + sourceDirName);
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            FileInfo[] files = dir.GetFiles();
            string fileName;
            foreach (FileInfo file in files)
            {
                fileName = Path.Combine(destDirName, file.Name);
                if (filesToLower)
                {
                    fileName = Path.Combine(destDirName, file.Name.ToLower());
                }
                file.CopyTo(fileName, true);
            }

            string temppath;
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs, filesToLower);
                }
            }

        }
        /// <summary>
        /// Searches the subfolders of sourceDirName depth first for one named exactly findName
        /// (case-sensitive) and moves it to a sibling named replaceTo. Any existing folder at that
        /// target is deleted first so MoveTo does not fail. Does nothing when subDirs is false.
        /// Example: with findName "namespace" and replaceTo "myapp", src\com\namespace becomes
        /// src\com\myapp.
        /// </summary>
        public static void DirectoryRename(string sourceDirName, string findName, string replaceTo, bool subDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }
            if (subDirs)
            {
                string destpath;
                DirectoryInfo targetDir;
                foreach (DirectoryInfo subdir in dirs)
                {
                    if (subdir.Name == findName)
                    {
                        destpath = Path.Combine(sourceDirName, replaceTo);
                        targetDir = new DirectoryInfo(destpath);
                        if (targetDir.Exists)
                        {
                            targetDir.Delete(true);
                        }
                        subdir.MoveTo(destpath);
                        // Stops after the first match in this folder, so siblings listed after it
                        // are not searched.
                        break;
                    }
                    else
                    {
                        // Folders that do not match are searched recursively, which is how a
                        // deeply nested match is found.
                        DirectoryRename(subdir.FullName, findName, replaceTo, subDirs);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole file, replaces every occurrence of oldValue with newValue and writes the
        /// result back over the same file.
        /// </summary>
        public static void ReplaceInFiles(string filePath, string oldValue, string newValue)
        {
            using (StreamReader file = new StreamReader(filePath))
            {
                string txt = file.ReadToEnd().Replace(oldValue, newValue);
                // The reader is closed before the writer opens the same path, so the file is no
                // longer held open when it is truncated and rewritten.
                file.Close();
                using (StreamWriter outfile = new StreamWriter(filePath))
                {
                    outfile.Write(txt);
                }
            }
        }
        /// <summary>
        /// Applies the pairs in order, oldValues[i] to newValues[i], so a later pair also sees text
        /// produced by an earlier one. newValues must have at least as many entries as oldValues.
        /// </summary>
        public static void ReplaceInFiles(string filePath, string[] oldValues, string[] newValues)
        {
            using (StreamReader file = new StreamReader(filePath))
            {
                string txt = file.ReadToEnd();
                int count = 0;
                foreach (string oldvalue in oldValues)
                {
                    txt = txt.Replace(oldvalue, newValues[count]);
                    count++;
                }
                file.Close();
                using (StreamWriter outfile = new StreamWriter(filePath))
                {
                    outfile.Write(txt);
                }
            }
        }

        /// <summary>
        /// Rewrites only the files directly in directoryPath and does not visit subfolders, so
        /// callers must name each folder that holds placeholders.
        /// </summary>
        public static void ReplaceInFilesOfDirectory(string directoryPath, string[] oldValues, string[] newValues)
        {
            DirectoryInfo dir = new DirectoryInfo(directoryPath);
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                ReplaceInFiles(file.FullName, oldValues, newValues);
            }
        }

        /// <summary>
        /// Renames each .json file in the folder by removing every ".json" and turning the
        /// remaining dots into underscores, so app.main.json becomes app_main. A missing folder is
        /// ignored.
        /// </summary>
        public static void RenameInFilesOfDirectoryJson(string directoryPath)
        {
            directoryPath = new DirectoryInfo(directoryPath).FullName;

            if (Directory.Exists(directoryPath))
            {
                foreach (var fileName in Directory.GetFiles(directoryPath, "*.json"))
                {
                    string newFileName = Path.Combine(directoryPath, Path.GetFileName(fileName).Replace(".json", "").Replace(".", "_"));
                    // File.Move fails when the target exists, so an older file with the new name
                    // is deleted first.
                    if (File.Exists(newFileName))
                    {
                        File.Delete(newFileName);
                    }
                    File.Move(fileName, newFileName);
                }
            }
        }
    }

}
