/*
 * Starts the storage migrator and the setup utility as separate processes from the test output
 * folder, then checks their exit codes and printed text for bad or missing arguments. Run chooses
 * how each one starts: under Mono the executable is passed to mono, otherwise it runs directly.
 * Standard output and standard error are joined into one string.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// StorageMigrator (valsavia.exe) and SetupUtility.exe run from their Main, as a user starts them.
	/// </summary>
	public class ToolsTests
	{
		internal static int Run(string exe, string arguments, out string output)
		{
			string folder = Path.GetDirectoryName(typeof(ToolsTests).Assembly.Location);
			// The Mono.Runtime type exists only under Mono, so whether it is found decides the
			// launcher.
			bool mono = Type.GetType("Mono.Runtime") != null;
			ProcessStartInfo info = new ProcessStartInfo(mono ? "mono" : Path.Combine(folder, exe), mono ? "\"" + Path.Combine(folder, exe) + "\" " + arguments : arguments)
			{
				WorkingDirectory = folder,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			using (Process process = Process.Start(info))
			{
				output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		[Fact]
		public void StorageMigratorRefusesAnUnknownArgumentWithItsUsage()
		{
			string output;
			int exitCode = Run("valsavia.exe", "-x", out output);

			// Masking to the low byte lets one check pass whether the platform reports 255 or a
			// negative code such as -1, since 0xFFFFFFFF & 0xFF is 255.
			Assert.Equal(255, exitCode & 0xff);
			Assert.Contains("Error:Usage:", output);
			Assert.Contains("-KBAlias (-kb) <value>", output);
			Assert.Contains("Error:Unknown argument '-x'", output);
		}

		[Fact]
		public void StorageMigratorRefusesExportWithImport()
		{
			string output;
			int exitCode = Run("valsavia.exe", "-e -i kb.zip", out output);

			Assert.Equal(255, exitCode & 0xff);
			Assert.Contains("Error:'Export' and 'Import' cannot be set together.", output);
		}

		[Fact]
		public void SetupUtilityPrintsItsUsageWithoutArguments()
		{
			string output;
			int exitCode = Run("SetupUtility.exe", "", out output);

			// With no arguments the utility prints its usage but still exits with 0.
			Assert.Equal(0, exitCode);
			Assert.StartsWith("Error:Usage:", output);
			Assert.Contains("-GXserverConfig (-gxsConfig)", output);
			Assert.Contains("-HttpGetUrl (-get) <value>", output);
		}

		[Fact]
		public void SetupUtilityNeedsAConnectionStringToAddTheSqlUser()
		{
			string output;
			int exitCode = Run("SetupUtility.exe", "-usr", out output);

			// The flag on its own, with no connection string, ends with exit code 1.
			Assert.Equal(1, exitCode);
			Assert.Contains("Error:When setting the 'AddSqlUser' flag, the ConnectionString must be set.", output);
		}
	}
}
