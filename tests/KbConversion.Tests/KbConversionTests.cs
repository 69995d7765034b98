using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnora.KbConversion.BL;
using Jalnora.Architecture.Common.Services;
using Jalnora.KbConversion.BL.Data;
using Xunit;

namespace KbConversion.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void WithNoArgumentItPrintsItsUsage()
		{
			MethodInfo main = typeof(global::KbConversion.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				main.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Matches(@"^Usage: \S+ <knowledgebasePath>", output.ToString());
		}

		/// <summary>
		/// KbConversion.exe from its start on a KB folder: the BL loads the core objects' package from Packages/, whose
		/// conversion service tells an earlier KB (MODEL.DAT, no KBVersion.xml) to be converted, and the conversion
		/// then stops at its first pass without the native library; a KB of the KB store (its connection file) needs
		/// none.
		/// </summary>
		[Fact]
		public void AnEarlierKBIsConvertedAsFarAsTheNativeLibraryAndAKBOfTheStoreNeedsNoConversion()
		{
			string folder = Path.Combine(Path.GetTempPath(), "kbconversion-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				File.WriteAllText(Path.Combine(folder, "MODEL.DAT"), string.Empty);
				string output = Run(folder);
				Assert.Contains("Connecting to UDM c-tree tables...", output);
				Assert.DoesNotContain("No conversion needed", output);

				File.Delete(Path.Combine(folder, "MODEL.DAT"));
				File.WriteAllText(Path.Combine(folder, "knowledgebase.connection"), string.Empty);
				Assert.Contains("Error: No conversion needed", Run(folder));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		static string Run(string folder)
		{
			string directory = Path.GetDirectoryName(typeof(global::KbConversion.Program).Assembly.Location);
			System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "KbConversion.exe \"" + folder + "\"")
			{
				WorkingDirectory = directory, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
			};
			using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
			{
				System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output + error.Result;
			}
		}
	}

	/// <summary>
	/// The copy of the normalization tables reads the CSV files that the native library dumps; here the files are made
	/// in the test and read through the conversion's own row reader.
	/// </summary>
	public class CsvRowsTests : IDisposable
	{
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "kbconversion-" + Guid.NewGuid().ToString("N"));

		public CsvRowsTests()
		{
			Directory.CreateDirectory(m_Folder);
		}

		public void Dispose()
		{
			Directory.Delete(m_Folder, true);
		}

		private List<object[]> ReadRows(string fileName, int columnCount, params Type[] columns)
		{
			CTConversion conversion = new CTConversion(m_Folder, null, null);
			typeof(CTConversion).GetField("m_oldCtreeLocation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(conversion, m_Folder);
			IGxDataAdapter adapter = new GxAdapterFactory(GxAdapterFactory.DBMS.SqlServer).GetAdapter("T");
			for (int i = 0; i < columns.Length; i++)
				adapter.AddColumn("c" + i, columns[i]);
			MethodInfo getRows = typeof(CTConversion).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
				.Single(m => m.Name == "GetRows" && m.GetParameters().Length == 3);
			return ((IEnumerable)getRows.Invoke(conversion, new object[] { adapter, fileName, columnCount })).Cast<object[]>().ToList();
		}

		[Fact]
		public void DumpedDatesAndNumbersAreReadIntoTheirColumns()
		{
			File.WriteAllText(Path.Combine(m_Folder, "obj_upd.csv"), "1,42,2010:3:15:10:20:30\n2,7,\n");
			List<object[]> rows = ReadRows("obj_upd.csv", 3, typeof(int), typeof(int), typeof(DateTime));
			Assert.Equal(2, rows.Count);
			Assert.Equal(new object[] { 1, 42, new DateTime(2010, 3, 15, 10, 20, 30, DateTimeKind.Utc) }, rows[0]);
			Assert.Equal(DateTime.MinValue, rows[1][2]);
		}

		[Fact]
		public void TextWithCommasGoesWholeIntoTheLastReadColumnAndLaterColumnsAreEmpty()
		{
			File.WriteAllText(Path.Combine(m_Folder, "attribut.csv"), "5,CustomerName,Name, first and last\n");
			List<object[]> rows = ReadRows("attribut.csv", 3, typeof(int), typeof(string), typeof(string), typeof(string));
			Assert.Equal(new object[] { 5, "CustomerName", "Name, first and last", "" }, rows.Single());
		}
	}

	public class NativeLibraryTests
	{
		/// <summary>
		/// The conversion's first pass connects to the KB's c-tree tables: without the native library it reports the
		/// connecting step, writes the failure to the output and answers false before anything else runs.
		/// </summary>
		[Fact]
		public void WithoutTheNativeLibraryTheConversionStopsAtItsFirstPass()
		{
			string binDirectory = Path.GetDirectoryName(typeof(KBConversion).Assembly.Location);
			string folder = Path.Combine(Path.GetTempPath(), "kbconversion-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "Packages"));
			string current = Directory.GetCurrentDirectory();
			try
			{
				Jalnora.Core.Connector.CustomStartBL(binDirectory, Path.Combine(folder, "Packages"), false);
				List<int> tasks = new List<int>();
				List<string> steps = new List<string>();
				using (KBConversion conversion = new KBConversion(SourceKBVersion.RochaCTree))
				{
					conversion.NewTask += task => tasks.Add(task.ID);
					conversion.Step += step => steps.Add(string.Format("{0}:{1}/{2}:{3}", step.ID, step.Current, step.Total, step.State));
					Assert.False(conversion.Convert(folder));
				}
				Assert.Equal(new[] { 720, 730, 740, 750 }, tasks);
				Assert.Equal(new[] { "720:0/3:Running" }, steps);
			}
			finally
			{
				Directory.SetCurrentDirectory(current);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void WithoutTheNativeLibraryTheNormalizationTablesDoNotConnect()
		{
			string folder = Path.Combine(Path.GetTempPath(), "kbconversion-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string current = Directory.GetCurrentDirectory();
			try
			{
				CTConversion conversion = new CTConversion(folder, null, null);
				Assert.False(conversion.ConnectToOldCtree(folder));
			}
			finally
			{
				Directory.SetCurrentDirectory(current);
				Directory.Delete(folder, true);
			}
		}
	}
}
