/*
 * Static file-system helpers for renaming files, copying single files, pattern-matched files and
 * directory trees, finding files by a multi-level wildcard pattern, and extracting from zip
 * archives. CopyDirectory calls CopyFiles for each level and then recurses into subdirectories.
 * Missing sources are mostly ignored rather than reported. ExtractZipFiles uses IsInsideDirectory
 * to keep written files under the target directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace Jalnora.Aldanix.Utils
{
	public class IOHelper
	{
        /// <summary>
        /// Renames by copying and then deleting, overwriting any existing destination. Does nothing
        /// when the source file is missing.
        /// </summary>
        public static void RenameFile(string fileName, string newFileName)
        {
            if (File.Exists(fileName))
            {
                File.Copy(fileName, newFileName, true);
                File.Delete(fileName);
            }
        }
		public static void CopyFileTo(string srcDir, string fileName, string targetDir, bool overwrite)
		{
			CopyFileTo(Path.Combine(srcDir, fileName), targetDir, overwrite);
		}
		/// <summary>
		/// Keeps the source file name and creates targetDir when needed. A missing source is
		/// silently ignored.
		/// </summary>
		public static void CopyFileTo(string filePath, string targetDir, bool overwrite)
		{
			FileInfo fi = new FileInfo(filePath);
			if (fi.Exists)
			{
				if (!Directory.Exists(targetDir))
				{
					Directory.CreateDirectory(targetDir);
				}
				fi.CopyTo(Path.Combine(targetDir, fi.Name), overwrite);
			}
		}
        /// <summary>
        /// Every separator-delimited part of searchPattern except the last is a directory wildcard,
        /// matched one level deeper each time; the last part is the file wildcard. For
        /// "src\*\*.cs", it looks for directories named src under path, then any child of those,
        /// then .cs files inside them. Because this is an iterator, no work or exception happens
        /// until the result is enumerated.
        /// </summary>
        public static IEnumerable<string> GetMatchingFiles(string path, string searchPattern)
        {
            string[] splitPath = searchPattern.Split(Path.DirectorySeparatorChar);

            List<string> parentDirs = new List<string>();
            parentDirs.Add(path);

            for (int i = 0; i < splitPath.Length - 1; i++)
            {
                List<string> curDirs = new List<string>();
                foreach (string parentDir in parentDirs)
                {
                    foreach (string curDir in Directory.GetDirectories(parentDir, splitPath[i]))
                    {
                        curDirs.Add(curDir);
                    }
                }

                // Only directories matching this level are kept, so an empty list ends the search
                // with no results.
                parentDirs = curDirs;
            }

            foreach (string dir in parentDirs)
            {
                string[] files = Directory.GetFiles(dir, splitPath[splitPath.Length - 1]);

                foreach (string file in files)
                {
                    yield return file;
                }
            }
        }
		/// <summary>
		/// Copies only the top-level matching files. It skips names ending in ".db" and files whose
		/// destination is not older than the source. Any error while listing the source, such as a
		/// missing directory, makes the call a no-op.
		/// </summary>
		public static void CopyFiles(string sourceDir, string targetDir, string searchPattern, bool overwrite)
		{
            string[] files;
            try
            {
                files = Directory.GetFiles(sourceDir, searchPattern);
            }
            catch
            {
                return;
            }
            foreach (string file in files)
			{
				FileInfo fi = new FileInfo(file);
                // Normalizes slashes and strips the "sourceDir\" prefix, so "C:\src\a.txt" with
                // sourceDir "C:\src" lands at targetDir\a.txt.
                FileInfo destFile = new FileInfo(Path.Combine(targetDir, fi.FullName.Replace("/", "\\").Replace(sourceDir + "\\", "")));
                if (!file.ToLower().EndsWith(".db"))
                {
                    // Copies only when the destination is absent or its last write time is earlier
                    // than the source's.
                    if (!destFile.Exists || fi.LastWriteTimeUtc > destFile.LastWriteTimeUtc)
                    {
                        if (destFile.Directory != null && !destFile.Directory.Exists)
                            destFile.Directory.Create();
                        fi.CopyTo(destFile.FullName, overwrite);
                        destFile.LastAccessTimeUtc = fi.LastWriteTimeUtc;
                    }
                }
			}
		}

		/// <summary>
		/// Creates the target, copies this level's files, then, if recursive, mirrors each
		/// subdirectory under the same name.
		/// </summary>
		public static void CopyDirectory(string sourceDir, string targetDir, bool recursive, bool overwrite)
		{
			DirectoryInfo sourceDi = new DirectoryInfo(sourceDir);
			DirectoryInfo targetDi = new DirectoryInfo(targetDir);

			if (!targetDi.Exists)
			{
				targetDi.Create();
			}
			CopyFiles(sourceDir, targetDi.FullName, "*.*", overwrite);
			if (recursive)
			{
                foreach (DirectoryInfo subDir in sourceDi.GetDirectories())
                {
                    CopyDirectory(subDir.FullName, Path.Combine(targetDi.FullName, subDir.Name), true, overwrite);
                }
			}
		}
		/// <summary>
		/// filter is a case-insensitive regex tested against entry names, and a null or empty
		/// filter accepts every entry. nameTransformer maps an entry name to a relative output path
		/// and must not be null.
		/// </summary>
		public static void ExtractZipFiles(string zipFilePath, string targetDir, string filter, Func<string, string> nameTransformer)
		{
            Regex filterRegEx = (!String.IsNullOrEmpty(filter)) ? new Regex(filter, RegexOptions.IgnoreCase) : null;
            using (ZipInputStream zis = new ZipInputStream(File.OpenRead(zipFilePath)))
			{
				ZipEntry ze;
                while ((ze = zis.GetNextEntry()) != null)
				{
                    if (filterRegEx == null || filterRegEx.IsMatch(ze.Name))
                    {
                        string extractedFilePath = Path.Combine(targetDir, nameTransformer(ze.Name));
                        // Directory entries are skipped because parent folders are created from
                        // file paths. Entries that resolve outside targetDir, such as "..\x", are
                        // not written.
                        if (ze.IsDirectory || !IsInsideDirectory(targetDir, extractedFilePath))
                        {
                            continue;
                        }
                        string extractedFileDir = Path.GetDirectoryName(extractedFilePath);
                        if (!String.IsNullOrEmpty(extractedFileDir) && !Directory.Exists(extractedFileDir))
                        {
                            Directory.CreateDirectory(extractedFileDir);
                        }
                        using (var extractedFileStream = File.Create(extractedFilePath))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            // Reads the current entry in 2048-byte chunks until Read returns 0 at
                            // the end of that entry.
                            while (true)
                            {
                                size = zis.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    extractedFileStream.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        break;
                    }
				}
			}
        }

        /// <summary>
        /// Appending the separator makes "C:\out" accept "C:\out\a" but reject "C:\output\a". An
        /// empty baseDir means the current directory, and the comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullBase += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }
    }
}
