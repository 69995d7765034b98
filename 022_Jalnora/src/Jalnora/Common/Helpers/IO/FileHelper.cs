/*
 * Static helpers for path strings and files on disk: splitting names and extensions out of a path,
 * turning text into an identifier, creating tracked temp files, copying only when contents differ,
 * hashing, and deleting by pattern. The name helpers work on strings only.
 * GetFileNameWithoutExtension and GetExtension are both built on GetFileName, so either slash
 * counts as a separator. CopyIfNecessary relies on FilesAreEqual for its byte comparison, and
 * ComputeMD5 hands its digest to Hexadecimal.ToString to get lowercase hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Jalnora.Common.Helpers.IO
{
    public class FileHelper
    {
		public static string GetFileName(string uri)
		{
			if (string.IsNullOrEmpty(uri))
				return "";

			// Forward slashes become backslashes first, so the last separator of either kind is
			// found; "a/b\\c.txt" yields "c.txt".
			uri = uri.Replace("/", "\\");
			if (uri.Contains("\\"))
				uri = uri.Substring(uri.LastIndexOf("\\") + 1);

			return uri;
		}

        public static string GetFolderName(string fileFullPath)
        {
            return new FileInfo(fileFullPath).DirectoryName;
        }

        public static string GetFileNameWithoutExtension(string uri)
		{
			uri = GetFileName(uri);
			// Only the last dot is cut, so "x.tar.gz" gives "x.tar"; a name without a dot is
			// returned whole.
			if (uri.Contains("."))
				uri = uri.Substring(0, uri.LastIndexOf("."));
			return uri;
		}

		public static string GetExtension(string uri)
		{
			uri = GetFileName(uri);
			// The extension keeps its leading dot, as in ".txt", and is empty when the file name
			// has no dot, even if a folder in the path has one.
			if (string.IsNullOrEmpty(uri) || !uri.Contains("."))
				return "";
			else
				return uri.Substring(uri.LastIndexOf("."));
		}

		public static string RemoveInvalidChars(string name)
		{
			String regular = "[^A-Za-z0-9_]";

			// Each character outside ASCII letters, digits and underscore becomes "@", and then
			// every "@" becomes "_", so "my file-1" turns into "my_file_1".
			name = Regex.Replace(name, regular, "@");
            name = name.Replace("@", "_");

			// An empty result or one that starts with a digit or underscore gets an "I" prefix, so
			// "1abc" becomes "I1abc" and "" becomes "I".
			if (name.Length == 0 || !Char.IsLetter(name[0]))
				name = "I" + name;

			return name;
		}

		public static string GetTempFileName()
		{
			return GetTempFileName(false);
		}

		public static string GetTempFileName(bool keepFile)
		{
			// Path.GetTempFileName creates an empty file on disk; its name is then registered with
			// TempIOManager together with keepFile.
			string fileName = Path.GetTempFileName();

			TempIOManager.Single.AddTempFile(fileName, keepFile);

			return fileName;
		}

		public static string GetFileNameWithExtension(string path, string extension, bool replaceExtension)
		{
			if (!string.IsNullOrEmpty(path))
			{
				if (!Path.HasExtension(path))
				{
					// With no extension, one is appended after a dot: ("report", "pdf") gives
					// "report.pdf", so the extension argument is expected without its dot.
					return string.Format("{0}.{1}", path, extension);
				}
				else
				{
					// An existing extension is swapped only when replaceExtension is set:
					// ("a.txt", "pdf", true) gives "a.pdf"; otherwise the path comes back
					// unchanged.
					if (replaceExtension)
						return string.Format("{0}.{1}", path.Substring(0, path.Length - Path.GetExtension(path).Length), extension);
				}
			}

			return path;
		}

		public static void CopyIfNecessary(string source, string destination)
		{
			if (!File.Exists(source))
				throw new FileNotFoundException();

			// Copying is skipped only when the destination exists with identical bytes; in every
			// other case File.Copy overwrites it.
			if (!File.Exists(destination) || !(FilesAreEqual(new FileInfo(source), new FileInfo(destination))))
			{
				File.Copy(source, destination, true);
			}
		}

        public static bool FilesAreEqual(FileInfo first, FileInfo second)
        {
            // Files of different length are reported unequal at once, without opening either one.
            if (first.Length != second.Length) // Different length
                return false;

            const int BYTES_TO_READ = 8; // Compare 8 bytes per call as Long.
            // Content is compared in 8-byte blocks read as Int64; a 20-byte file takes ceil(20/8)
            // = 3 iterations.
            int iterations = (int)Math.Ceiling((double)first.Length / BYTES_TO_READ);

            using (FileStream fs1 = first.OpenRead())
            using (FileStream fs2 = second.OpenRead())
            {
                byte[] one = new byte[BYTES_TO_READ];
                byte[] two = new byte[BYTES_TO_READ];

                for (int i = 0; i < iterations; i++)
                {
                    fs1.Read(one, 0, BYTES_TO_READ);
                    fs2.Read(two, 0, BYTES_TO_READ);
                    if (BitConverter.ToInt64(one, 0) != BitConverter.ToInt64(two, 0))
                        return false;
                }
            }

            return true;
        }

		public static string ComputeMD5(FileInfo file)
		{
			byte[] data;
			using (FileStream stream = file.OpenRead())
				data = MD5.Create().ComputeHash(stream);
			return Strings.Hexadecimal.ToString(data);
		}

		public static bool DeleteFiles(string directory, string pattern)
		{
			bool success = true;

			DirectoryInfo dc = new DirectoryInfo(directory);

			if (dc.Exists)
			{
				// GetFiles matches the pattern in this directory only, not in subfolders.
				FileInfo[] filesToDelete = dc.GetFiles(pattern);

				foreach (FileInfo fileToDelete in filesToDelete)
				{
					try
					{
						File.Delete(fileToDelete.FullName);
					}
					catch(Exception)
					{
						// A failed delete is recorded and the loop goes on with the remaining
						// files; a directory that does not exist counts as success.
						success = false;
					}
				}
			}
            
			return success;
		}
    }
}
