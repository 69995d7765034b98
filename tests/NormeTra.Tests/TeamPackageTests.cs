using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Core;
using Jalnora.Packages.NormeTra.Services;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// Starts the business layer once for the tests, as the build tasks start it (Connector's start: services,
	/// package manager, the core package and the packages of a Packages folder, here the team package 093) —
	/// behind the server's licence check.
	/// </summary>
	internal static class BusinessLayer
	{
		private static readonly object s_Lock = new object();

		public static void Start()
		{
			lock (s_Lock)
			{
				if (Connector.IsBLStarted)
					return;
				string packages = Path.Combine(Path.GetTempPath(), "normetra_tests_packages");
				Directory.CreateDirectory(packages);
				File.Copy(typeof(GXserverService).Assembly.Location, Path.Combine(packages, "Jalnora.Packages.NormeTra.dll"), true);
				// The knowledge manager (export, import), with which the server exchanges objects with its clients, and the
				// core objects package (092) that declares the generator and data store categories every client KB holds.
				foreach (string library in new[] { "Jalnora.Packages.KnowledgeManager.dll", "GotDotNet.XPathReader.dll", "Jalnora.Packages.CalroRa.dll" })
					File.Copy(Path.Combine(ServerStorage.Folder, library), Path.Combine(packages, library), true);
				Connector.CustomStartBL(ServerStorage.Folder, packages, false);
			}
		}
	}

	/// <summary>
	/// The team package (093) as the IDE's package host loads it from its Packages folder.
	/// </summary>
	public class TeamPackageTests
	{
		[Fact]
		public void ThePackageHostRegistersTheTeamService()
		{
			BusinessLayer.Start();

			Assert.IsType<GXserverService>(BLServices.GXserver);
		}
	}
}
