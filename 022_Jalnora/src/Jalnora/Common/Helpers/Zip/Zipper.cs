using System.IO;
using Jalnora.Common.Helpers.Resources;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Text.RegularExpressions;

namespace Jalnora.Common.Helpers.Zip
{
	/// <summary>
	/// This is the class that will contain the actions to 
	/// Zip files
	/// </summary>
	public class Zipper
	{
		/// <summary>
		/// Static method that will zip the file.
		/// Path contains a file that contains only the relative path from
		/// the root of the zipfile where the original file will go.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="zippedfile"></param>
		public static void ZipFile(string filePath, string zippedfile)
		{
			FileInfo fileToZip = new FileInfo(filePath);
			if(!fileToZip.Exists)
			{
				throw new FileNotFoundException(Messages.FormatZipperFileNotFound(filePath), filePath);
			}
			// The FastZip filter is a regex, so the full path is escaped and anchored to match
			// only this file; ';' is escaped because the filter splits on it.
			FastZip zipper = new FastZip();
			zipper.CreateZip(zippedfile, fileToZip.Directory.FullName, false, "^" + Regex.Escape(fileToZip.FullName).Replace(";", "\\;") + "$");
		}

        public static void ZipFiles(string zipFile, Dictionary<string, string> files)
        {
            // Deletes any existing archive so the output holds only the given entries.
            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }

            using (FileStream fs = File.Create(zipFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    byte[] buffer = new byte[4096];
                    foreach (var item in files)
                    {
                        FileInfo file = new FileInfo(item.Value);
                        // The dictionary key supplies the entry name and only its file-name part
                        // is kept, so entries with the same name end up duplicated in the zip. The
                        // value is the source path.
                        string fileName = Path.GetFileName(item.Key);
                        ZipEntry entry = new ZipEntry(fileName);
                        entry.DateTime = file.LastWriteTime;
                        // The size is set in advance so the entry header can record it before the
                        // data is written.
                        entry.Size = file.Length;

                        zipStream.PutNextEntry(entry);

                        using (FileStream fileReader = File.OpenRead(item.Value))
                        {
                            StreamUtils.Copy(fileReader, zipStream, buffer);
                        }
                        zipStream.CloseEntry();
                    }

                    // Close also disposes the FileStream; the outer using then runs Dispose again
                    // on a closed stream.
                    zipStream.IsStreamOwner = true;	// Makes the Close also Close the underlying stream
                    zipStream.Close();
                }
            }
        }

		/// <summary>
		/// Zip a file with a filter from a file path
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="zippedFile"></param>
		/// <param name="filter"></param>
		public static void ZipFile(string filePath, string zippedFile, string filter)
		{
			FileInfo fileToZip = new FileInfo(filePath);
			if(!fileToZip.Exists)
			{
				throw new FileNotFoundException(Messages.FormatZipperFileNotFound(filePath), filePath);
			}
			FastZip zipper = new FastZip();
			// Zips every file in the file's folder that matches filter (non-recursive), not only
			// the file itself.
			zipper.CreateZip(zippedFile, fileToZip.Directory.FullName, false, filter);
		}

		/// <summary>
		/// Zip a file and return the path of the file
		/// </summary>
		/// <param name="filePath">File path</param>
		/// <returns>Path to the zip file created temporarily</returns>
		public static string ZipFile(string filePath)
		{
			// A random temp name is used; the caller owns the returned file and must delete it.
			string zipPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".zip");
			if (File.Exists(zipPath))
			{
				File.Delete(zipPath);
			}

			ZipFile(filePath, zipPath);

			return zipPath;
		}

		/// <summary>
		/// Zip a collection of files in a compressed file
		/// </summary>
		/// <param name="filesPath">List of file paths</param>
		/// <param name="baseDirectory">Base directory to create the paths in the compress file</param>
		/// <param name="zipPath">Destination compress file</param>
		public static void ZipFiles(string[] filesPath, string baseDirectory, string zipPath)
		{
			using (ZipFile zipFile = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(zipPath))
			{
				// Entry names are made relative to baseDirectory. The archive is rewritten once,
				// at CommitUpdate.
				zipFile.NameTransform = new ZipNameTransform(baseDirectory);
				zipFile.BeginUpdate();
				foreach (string filePath in filesPath)
				{
					zipFile.Add(filePath);
				}
				zipFile.CommitUpdate();
			}
		}

        /// <summary>
        /// Collects full paths of the matching files into files, descending into subfolders when
        /// recursive is set.
        /// </summary>
        private static void ScanFiles(string directoryPath, List<string> files, bool recursive, System.Func<FileInfo, bool> predicateInclude)
        {
            DirectoryInfo info = new DirectoryInfo(directoryPath);

            files.AddRange(info.GetFiles().Where(file => predicateInclude(file)).Select(file => file.FullName));

            if (recursive)
            {
                foreach (DirectoryInfo dir in info.GetDirectories())
                {
                    ScanFiles(dir.FullName, files, recursive, predicateInclude);
                }
            }
        }

        public static void ZipDirectoryEx(string directoryPath, string zipFile, bool recurse, System.Func<FileInfo, bool> predicateInclude)
        {
            List<string> files = new List<string>();
            ScanFiles(directoryPath, files, recurse, predicateInclude);

            // Excludes the output archive when it lies inside the scanned folder. This only works
            // if zipFile is written as the same full path that FileInfo.FullName yields.
            files.Remove(zipFile);

            using (FileStream fs = File.Create(zipFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    byte[] buffer = new byte[4096];
                    foreach (string filePath in files)
                    {
                        FileInfo file = new FileInfo(filePath);
                        // Entry names are relative to directoryPath with '/' separators.
                        // directoryPath must not end in "\", or the prefix is not stripped.
                        string fileName = file.FullName.Replace(directoryPath + "\\", "").Replace("\\", "/");
                        ZipEntry entry = new ZipEntry(fileName);
                        entry.DateTime = file.LastWriteTime;
                        entry.Size = file.Length;

                        zipStream.PutNextEntry(entry);

                        using (FileStream fileReader = File.OpenRead(filePath))
                        {
                            StreamUtils.Copy(fileReader, zipStream, buffer);
                        }
                        zipStream.CloseEntry();
                    }

                    zipStream.IsStreamOwner = true;	// Makes the Close also Close the underlying stream
                    zipStream.Close();
                }
            }
        }

        /// <summary>
        /// Zip a directory to a zip path. Filter is a file filter
        /// where you can specify file pattern to search
        /// (using "*.extension" instead of "*extension")
        /// Ex: "*.txt" for zip all text files in the folder
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="fileFilter"></param>
        /// <param name="zippedFile"></param>
        public static void ZipDirectory(string directoryPath, string fileFilter, string zippedFile)
        {
            FastZip zipper = new FastZip();
            // Non-recursive; fileFilter is passed to FastZip as a filter expression.
            zipper.CreateZip(zippedFile, directoryPath, false, fileFilter);
        }

        /// <summary>
        /// Extract all files in a zip file to the specified directory
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="destinationFolder"></param>
        public static void ExtractZip(string zipFile, string destinationFolder)
        {
            FastZip zipper = new FastZip();
            // An empty filter extracts every entry.
            zipper.ExtractZip(zipFile, destinationFolder, string.Empty);
        }
	}
}
