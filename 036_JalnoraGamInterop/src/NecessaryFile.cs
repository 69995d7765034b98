/*
 * Describes one file to copy into a package: its source, its relative target location, and whether
 * the package is incorrect without it. Constructors chain, each adding one field, and the path
 * helpers join directory and name with Path.Combine.
 */
using System.IO;

namespace Jalnora.Gam.Interop
{
	public class NecessaryFile
	{
		public NecessaryFile()
		{
		}

		public NecessaryFile(string sourceFileName, string targetDirectory, bool isNecesary)
		{ 
			SourceFileName = sourceFileName;
			// An empty directory makes GetSourceFilePath return just the file name.
			SourceDirectory = string.Empty;
			// The target name defaults to the source name; the five-argument constructor body runs
			// after this and replaces it.
			TargetFileName = SourceFileName;
			TargetDirectory = targetDirectory;
			IsNecessaryForPackageCorrectness = isNecesary;
		}

		public NecessaryFile(string sourceFileName, string sourceDirectory, string targetDirectory, bool isNecesary) :
			this(sourceFileName, targetDirectory, isNecesary)
		{ 
			SourceDirectory = sourceDirectory;
		}

		public NecessaryFile(string sourceFileName, string sourceDirectory, string targetFileName, string targetDirectory, bool isNecesary) :
			this(sourceFileName, sourceDirectory, targetDirectory, isNecesary)
		{
			TargetFileName = targetFileName;
		}

		public string SourceFileName { get; set; }
		public string SourceDirectory { get; set; }

		public string TargetFileName { get; set; }
		public string TargetDirectory { get; set; }
		public bool IsNecessaryForPackageCorrectness { get; set; }

		public string GetSourceFilePath()
		{
			return Path.Combine(SourceDirectory, SourceFileName);
		}

		public string GetRelativeTargetFilePath()
		{
			return Path.Combine(TargetDirectory, TargetFileName);
		}

		public string ToString()
		{
			return GetSourceFilePath();
		}
	}
}
