/*
 * Lists or deletes files that match a wildcard file specification, returning 1 when something
 * matched and 0 otherwise. Both methods split the spec into a directory, which defaults to "."
 * when absent, and a file pattern. Both return 0 on any exception, logging all errors except
 * missing-file and missing-directory ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Common.Exceptions;

namespace Jalnora.Specifier.Helper
{
    public class PathInfo
	{
		private static int FLAGS_RECURSE_DIRS = 1;

		// Returns 0 when no files match
		public static int i_directory(string filespec, Int32 flags, out IEnumerable<string> outFiles)
		{
			outFiles = null;
			try
			{
				string directory = Path.GetDirectoryName(filespec);
				if (directory.Equals(""))
					directory = ".";

				int splitPoint = directory.LastIndexOf(@"\.\");

				string fileName = Path.GetFileName(filespec); // can be "*"
				// Only a flags value of exactly 1 recurses; no other bits are tested.
				SearchOption recurseFlag = (flags == FLAGS_RECURSE_DIRS) ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

				string[] files = Directory.GetFiles(directory, fileName, recurseFlag);

				if (files.GetLength(0)>0)
				{
					string[] reltvFiles = new string[files.GetLength(0)];
					int index = 0;
					foreach (string file in files)
					{
						// Names are made relative. If the directory has a \.\ marker, each name
						// keeps what follows the last one. Otherwise the directory prefix and
						// leading backslashes are dropped, so "C:\src" and "C:\src\a.pl" give
						// "a.pl".
						if (splitPoint>=0)
							reltvFiles[index++] = file.Substring(splitPoint + 3);
						else
						{
							string reltvFile = file.Substring(directory.Length);
							while (reltvFile.StartsWith(@"\"))
								reltvFile = reltvFile.Substring(1);
							reltvFiles[index++] = reltvFile;
						}
					}
					outFiles = reltvFiles;
					return 1;
				}
				return 0;
			}
			catch (Exception ex)
			{
				if (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
				{
					ExceptionManager.LogException(ex);
				}
				return 0;
			}
		}

		public static int i_delete_file_wild(string filespec)
		{
			try
			{
				string directory = Path.GetDirectoryName(filespec);
				if (directory.Equals(""))
					directory = ".";

				string fileName = Path.GetFileName(filespec); // can be "*"
				SearchOption recurseFlag = SearchOption.TopDirectoryOnly;

				string[] files = Directory.GetFiles(directory, fileName, recurseFlag);

				if (files.GetLength(0) > 0)
				{
					foreach (string file in files)
					{
						// A failure partway through returns 0 with the earlier files already
						// deleted.
						File.Delete(file);
					}
					return 1;
				}
				return 0;
			}
			catch (Exception ex)
			{
				if (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
				{
					ExceptionManager.LogException(ex);
				}
				return 0;
			}
		}
	}
}
