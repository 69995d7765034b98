using System;
using System.IO;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// BPDeployer.exe from its entry point: the command line, the batch (-nogui) deploy and its exit codes.
	/// </summary>
	public class BPDeployerTests
	{
		private static int Run(out string output, params string[] args)
		{
			TextWriter console = Console.Out;
			StringWriter writer = new StringWriter();
			Console.SetOut(writer);
			try
			{
				var entry = System.Reflection.Assembly.Load("BPDeployer").EntryPoint;
				return (int)entry.Invoke(null, new object[] { args });
			}
			finally
			{
				Console.SetOut(console);
				output = writer.ToString();
			}
		}

		[Fact]
		public void MissingOptionValueExitsWithOne()
		{
			string output;
			Assert.Equal(1, Run(out output, "-nogui", "-h"));
			Assert.Contains("Option \"-h\" requires a parameter.", output);
		}

		[Fact]
		public void BatchDeployAnswersMissingAndInvalidPackages()
		{
			string output;
			Assert.Equal(2, Run(out output, "-nogui"));

			string folder = Path.Combine(Path.GetTempPath(), "bpdeployer-test-" + Guid.NewGuid().ToString("N"));
			Assert.Equal(3, Run(out output, "-nogui", folder));

			// A folder without Platform.info is no deploy package.
			Directory.CreateDirectory(folder);
			try
			{
				Assert.Equal(4, Run(out output, "-nogui", folder));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void BatchDeployOfADotNetPackageRunsTheDotNetDeployer()
		{
			string folder = Path.Combine(Path.GetTempPath(), "bpdeployer-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				// generator=15 is the .NET platform. The .NET deployer first asks the database for the
				// runtime version through the package's programs; this package holds none, so that
				// section fails and Deploy's false is answered with exit code 5.
				File.WriteAllLines(Path.Combine(folder, "Platform.info"), new[] { "generator=15", "dbms=3", "dbmsversion=10" });
				File.WriteAllText(Path.Combine(folder, "ReorgsDescriptor.xml"), "<ReorgsDescriptor/>");
				string output;
				Assert.Equal(5, Run(out output, "-nogui", "-noask", folder));
				Assert.Contains("========== Retrieve WFRuntime Version DB Started. ==========", output);
				Assert.Contains("Retrieve WFRuntime Version DB FAILED", output);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
