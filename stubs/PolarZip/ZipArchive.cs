// Stand-in for Polar.Zip's ZipArchive (the library is not served by any registry): opens a zip file,
// extracts the entries a filter takes, and zips a folder; the work is done by System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace Polar.Zip
{
	public class ZipArchive
	{
		private readonly string m_FileName;

		public ZipArchive(string fileName)
		{
			m_FileName = fileName;
		}

		/// <summary>
		/// Writes the entries that filter takes under directory, keeping their folders and overwriting files.
		/// </summary>
		public void ExtractFiles(string directory, ZipFileFilter filter)
		{
			using (System.IO.Compression.ZipArchive archive = ZipFile.OpenRead(m_FileName))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					if (entry.FullName.EndsWith("/") || !filter.Matches(entry.FullName))
						continue;

					string target = Path.Combine(directory, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
				}
			}
		}

		/// <summary>
		/// Zips the files of folder (and its subfolders) whose names match pattern into zipFileName (the order its
		/// caller, 071's deploy export, gives them).
		/// </summary>
		public static void QuickZip(string zipFileName, string folder, string pattern)
		{
			if (File.Exists(zipFileName))
				File.Delete(zipFileName);

			string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			using (System.IO.Compression.ZipArchive archive = ZipFile.Open(zipFileName, ZipArchiveMode.Create))
			{
				foreach (string file in Directory.GetFiles(root, pattern, SearchOption.AllDirectories))
				{
					if (Path.GetFullPath(file) == Path.GetFullPath(zipFileName))
						continue;
					archive.CreateEntryFromFile(file, file.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/'));
				}
			}
		}
	}
}
