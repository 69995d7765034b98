/*
 * Extension methods on DirectoryInfo for finding and copying files by wildcard. GetFilesByPattern
 * splits a semicolon-separated list into separate patterns and lazily yields the matches from the
 * whole directory tree, one pattern after another. CopyFiles copies the files matching a single
 * pattern into a target folder, creating it if needed, and can repeat this for each subdirectory.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalnora.Common.Helpers.IO
{
    public static class Directories
    {
        /// <summary>
        /// Nothing is read from disk until the result is enumerated.
        /// </summary>
        public static IEnumerable<FileInfo> GetFilesByPattern(this DirectoryInfo directory, string pattern)
        {
            // For example, "*.cs;*.txt" gives two separate searches, so a file that matches both
            // patterns is yielded twice.
            string[] filters = pattern.Split(';');
            foreach (string filter in filters)
            {
                FileInfo[] foundFiles = directory.GetFiles(filter, SearchOption.AllDirectories);
                foreach (FileInfo file in foundFiles)
                {
                    yield return file;
                }
            }
        }

        /// <summary>
        /// Non-recursive by default, so only the top level of the directory is copied.
        /// </summary>
        public static void CopyFiles(this DirectoryInfo directory, DirectoryInfo toDirectory, string pattern)
        {
            CopyFiles(directory, toDirectory, pattern, false);
        }

        public static void CopyFiles(this DirectoryInfo directory, DirectoryInfo toDirectory, string pattern, bool recursive)
        {
            if (toDirectory == null)
            {
                throw new ArgumentNullException("toDirectory");
            }

            if (!toDirectory.Exists)
            {
                Directory.CreateDirectory(toDirectory.FullName);
            }

            // The pattern is passed straight to GetFiles and is not split on semicolons, so only
            // this directory's own files are matched here.
            foreach (FileInfo phpFile in directory.GetFiles(pattern))
            {
                // Existing files in the target with the same name are replaced.
                phpFile.CopyTo(Path.Combine(toDirectory.FullName, phpFile.Name), true); // this will override the file if it was existed
            }

            if (recursive)
            {
                foreach (DirectoryInfo subdirectory in directory.GetDirectories())
                {
                    // Mirrors the source layout, so a target subfolder is created even when no
                    // files in that subdirectory match.
                    string toSubDirFullName = Path.Combine(toDirectory.FullName, subdirectory.Name);
                    if (!Directory.Exists(toSubDirFullName))
                    {
                        Directory.CreateDirectory(toSubDirFullName);
                    }

                    DirectoryInfo toSubDir = new DirectoryInfo(toSubDirFullName);

                    subdirectory.CopyFiles(toSubDir, pattern, recursive);
                }
            }
        }
    }
}
