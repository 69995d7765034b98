using System;
using System.Diagnostics;
using System.IO;
using GeneXus.Configuration;
using Xunit;

namespace GAM.Tests
{
	/// <summary>
	/// The GAM platform programs (002_GAMAPI/platform) run as the packager runs them: the exe in a working folder that
	/// holds client.exe.config (the store's data store) and connection.gam (the repository connected).
	/// </summary>
	[Collection("GAM database")]
	public class PlatformProgramsTests
	{
		static string Run(string dir, string exe, string arguments)
		{
			string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
			bool mono = Type.GetType("Mono.Runtime") != null;
			ProcessStartInfo info = new ProcessStartInfo(mono ? "mono" : program, (mono ? "\"" + program + "\" " : "") + arguments)
			{
				WorkingDirectory = dir,
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			using (Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEndAsync().Result;
				Assert.True(process.WaitForExit(60000), exe + " did not end");
				return output;
			}
		}

		/// <summary>
		/// Two repositories whose role ids overlap (ids restart in each): the role tree of each, connected in turn,
		/// nests its own links only.
		/// </summary>
		[Fact]
		public void TheRoleTreeOfEachRepositoryHoldsItsOwnLinksOnly()
		{
			GamDatabase.Reset();
			GamDatabase.Execute("DELETE FROM repository; DELETE FROM apptype; DELETE FROM apptyperesource; DELETE FROM authenticationtype;");
			string dir = Path.Combine(Path.GetTempPath(), "gam-platform-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.Copy(Config.ConfigFileName, Path.Combine(dir, "gam.client.exe.config"));
			Assert.Equal("", Jalnora.Common.GAMInterop.GAMInterop.InitGAMData(dir));
			GamDatabase.Execute("INSERT INTO approle (repid, approleid) SELECT m.repid, m.usermemroleroleid FROM usermemrole m JOIN repository r ON r.repid = m.repid AND r.repanouserid = m.userid;" +
				"INSERT INTO role (repid, roleid, roledsc, roleguid) VALUES (1, 3, 'Packers', 'packers'), (1, 4, 'Pickers', 'pickers'), (2, 6, 'Auditors', 'auditors'), (2, 7, 'JuniorAuditors', 'junior');" +
				"INSERT INTO rolememrole (repid, rolememroleparroleid, rolememrolechlroleid) VALUES (1, 3, 4), (2, 6, 7);");
			File.WriteAllText(Path.Combine(dir, "client.exe.config"), "<configuration><datastores><add key=\"Connection-Default-DB\" value=\"gam_test\" />" +
				"<add key=\"Connection-Default-User\" value=\"gam\" /><add key=\"Connection-Default-Password\" value=\"gam\" /></datastores></configuration>");

			// The team server's repository (2), whose connection file the set-up wrote: its KBAdmin (3) and KBUser (4) unlinked.
			string roles = Run(dir, "prirorio_gettreeroles.exe", "");
			Assert.Contains("{\"Id\":\"6\",\"Name\":\"Auditors\",\"Roles\":[{\"Id\":\"7\",\"Name\":\"JuniorAuditors\",\"Roles\":[]}]}", roles);
			Assert.Contains("{\"Id\":\"3\",\"Name\":\"KBAdmin\",\"Roles\":[]}", roles);

			// The GAM repository (1) connected through its own login, chosen with prirorio_wwconnectionfile.
			Run(dir, "prirorio_wwconnectionfile.exe", "gxserver gxserver \"{Filters:[{ConnectionName:'gam',Repository:'92b783a2-2a50-4261-8ba7-684fb780967d'}]}\"");
			roles = Run(dir, "prirorio_gettreeroles.exe", "");
			Assert.Contains("{\"Id\":\"3\",\"Name\":\"Packers\",\"Roles\":[{\"Id\":\"4\",\"Name\":\"Pickers\",\"Roles\":[]}]}", roles);
			Assert.DoesNotContain("Auditors", roles);
		}
	}
}
