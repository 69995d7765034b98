/*
 * Declares the storage migrator's command-line options as attributed members that the
 * CommandLineParser base fills in, grouped into the DUMP, UTIL and REORGS categories. Parse adds
 * one cross-check on top of the base parsing.
 */
using System;
using Jalnora.Common.Helpers;

namespace NormeTra.StorageMigrator.Util
{
	public class ValsaviaParser : CommandLineParser
	{

		[ValueUsage("Full path to directory (local or netwaork share) wehre the data files are taken from/to", AlternateName1 = "d", Optional = true, IgnoreCase = true, Category = "DUMP")]
		public string DataFilesLocation { get; set; }
		[FlagUsage("Exits the program on the first error found", Optional = true, AlternateName1= "error", IgnoreCase = true, AllowOnOff = false, Category = "UTIL")]
		public bool ExitOnError;

		[FlagUsage("Forces v1 Reorg", Optional = true, AlternateName1 = "v1", IgnoreCase = true, AllowOnOff = false, Category="REORGS")]
		public bool Version1;
		[ValueUsage("Knowledgebase to migrate", Optional = true, AlternateName1 = "kb", IgnoreCase = true, Category = "REORGS")]
		public string KBAlias;
		[FlagUsage("Deletes any existant data on the tables", AlternateName1 = "c", Optional = true, IgnoreCase = true, AllowOnOff = false, Category = "UTIL")]
		public bool Clean;


		[FlagUsage("Export the Knowledge Base and every associated GXserver data", Optional = true, AlternateName1 = "e", IgnoreCase = true, AllowOnOff = false, Category = "DUMP")]
		public bool Export;

		/// <summary>
		/// source file path
		/// </summary>
		[ValueUsage("Path to the export file of a Knowledge Base", AlternateName1 = "i", Optional = true, IgnoreCase = true, Category = "DUMP")]
		public string Import;

		[ValueUsage("Tells the Export or Import to ignore Genexus Access Manager data", Optional = true, IgnoreCase = true, Category = "DUMP")]
		public bool IgnoreGAM;

		[ValueUsage("Tells to the Export, to export through BCP instead of copying MDF file. It is useful when you have a remote SQL Server.", Optional = true, IgnoreCase = true, Category = "DUMP")]
		public bool BCPExport;

		[ValueUsage("Full path as seen by the SQL Server to attach a database", Optional = true, AlternateName1 = "sa", IgnoreCase = true, Category = "DUMP")]
		public string SQLDataAbsolutePath { get; set; }

		[ValueUsage("Full path to the directory where the generated output file will be placed.", Optional = true, AlternateName1 = "out", IgnoreCase = true, Category = "DUMP")]
		public string OutputPath;

		
		/// <summary>
		/// Runs the base parsing first so the check below sees the parsed values; for example,
		/// giving both the e flag and an i path sets Export true and Import non-empty, and an
		/// exception is thrown.
		/// </summary>
		public void Parse(string[] args)
		{
			base.Parse(args);

			// Only whether Import is empty is checked, so an i option with an empty value does not
			// conflict with Export.
			if (Export && !string.IsNullOrEmpty(Import))
			{
				throw new Exception("'Export' and 'Import' cannot be set together.");
			}
		}
	}
}
