/*
 * Runs the brivotor import program on a copy of the packaged JSON files and checks the rows it
 * writes and the messages it prints. Each test resets the shared database and copies the package
 * into a fresh temporary directory, so it can change or delete files without touching the
 * originals. Import runs the program and captures its status output, and the assertions then read
 * the tables directly through GamDatabase. The cases are a clean import, a malformed file, a
 * duplicate application name and two missing files.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Encryption;
using Xunit;

namespace GAM.Tests
{
	[Collection("GAM database")]
	public class BrivotorTests
	{
		/// <summary>
		/// Each call gets its own GUID-named directory, so one test's edits to the package never
		/// reach another test.
		/// </summary>
		static string CopyPackage()
		{
			string dir = Path.Combine(Path.GetTempPath(), "gam-package-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "package")))
				File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
			return dir;
		}

		/// <summary>
		/// StatusOutput is static, so it is swapped for a StringWriter during the call and restored
		/// in finally, even when the exit-code assertion throws. The program must return 0 even
		/// when it reports errors, as the failure tests show, so problems are detected only through
		/// the returned log text.
		/// </summary>
		static string Import(string dir, string appName)
		{
			var output = new StringWriter();
			TextWriter saved = GxContext.StatusOutput;
			GxContext.StatusOutput = output;
			try
			{
				Assert.Equal(0, GAM.API.brivotor.Main(new[] { dir, appName }));
			}
			finally
			{
				GxContext.StatusOutput = saved;
			}
			return output.ToString();
		}

		[Fact]
		public void ImportsThePackageUnderTheGivenNameWithNewIds()
		{
			GamDatabase.Reset();
			string log = Import(CopyPackage(), "Imported");

			// The whole log is passed as the failure message so a failed import shows what the
			// program printed.
			Assert.True(log.Contains("No errors found"), log);
			Assert.Equal("Imported", GamDatabase.Scalar("SELECT appname FROM application"));
			// The imported application must get a new GUID instead of keeping the one written in
			// the package.
			Assert.NotEqual("6b1f0f4c-95f5-4a1e-8f6a-3c9b1d0e7a21", GamDatabase.Scalar("SELECT appguid FROM application"));
			long appId = Convert.ToInt64(GamDatabase.Scalar("SELECT appid FROM application"));
			long editors = Convert.ToInt64(GamDatabase.Scalar("SELECT roleid FROM role WHERE roledsc = 'Editors'"));
			// The role ids of the file are mapped to the new ones in the rows that refer to them.
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM roleappprm WHERE roleid = " + editors + " AND appid = " + appId)));
			// Role membership rows are checked the same way: both the parent and the child role
			// ids must be the newly assigned ones.
			long readers = Convert.ToInt64(GamDatabase.Scalar("SELECT roleid FROM role WHERE roledsc = 'Readers'"));
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM rolememrole WHERE rolememroleparroleid = " + editors + " AND rolememrolechlroleid = " + readers)));
			// The password is encrypted again with the key of the local repository.
			string key;
			// gamreturnrepositorykey derives the key from the repver and repupg values that
			// GamDatabase.Reset seeded.
			new GAM.API.gamreturnrepositorykey(new GxContext()).execute("", GamDatabase.LocalRepVer, "", GamDatabase.LocalRepUpg, out key);
			Assert.Equal("Secret#1", Crypto.Decrypt64((string)GamDatabase.Scalar("SELECT userpwd FROM user WHERE username = 'ana'"), key));
		}

		[Fact]
		public void AMalformedLineStopsTheImportAtItsFile()
		{
			GamDatabase.Reset();
			string dir = CopyPackage();
			// Users.json is replaced by an object cut off in the middle, so reading that file
			// fails.
			File.WriteAllText(Path.Combine(dir, "Users.json"), "{\"UserId\":21,\"UserName\":\n");
			string log = Import(dir, "Imported");

			Assert.Contains("Could not complete import.", log);
			Assert.DoesNotContain("No errors found", log);
			// The stages before the file were committed; the ones after it did not run.
			Assert.Equal(2L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM role")));
			Assert.Equal(0L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM user")));
			Assert.Equal(0L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM userrepository")));
		}

		[Fact]
		public void AnApplicationOfTheSameNameStopsTheImport()
		{
			GamDatabase.Reset();
			// The first import's log is ignored; the second import under the same name must be
			// refused and leave a single application.
			Import(CopyPackage(), "Imported");
			string log = Import(CopyPackage(), "Imported");

			Assert.Contains("Application Imported already in the GAM database.", log);
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM application")));
		}

		[Fact]
		public void AMissingPackageFileIsReported()
		{
			GamDatabase.Reset();
			string dir = CopyPackage();
			// With Role.json gone, no row may be written to role.
			File.Delete(Path.Combine(dir, "Role.json"));
			string log = Import(dir, "Imported");

			Assert.Contains("Could not find file Role.json.", log);
			Assert.Equal(0L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM role")));
		}

		[Fact]
		public void AMissingPackageFileStopsTheImportBeforeItsFirstStage()
		{
			GamDatabase.Reset();
			string dir = CopyPackage();
			// UserRepositories.json is removed, yet not even the application is written, so every
			// file must be present before any stage runs.
			File.Delete(Path.Combine(dir, "UserRepositories.json"));
			string log = Import(dir, "Imported");

			Assert.Contains("Could not find file UserRepositories.json.", log);
			Assert.Equal(0L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM application")));
		}
	}
}
