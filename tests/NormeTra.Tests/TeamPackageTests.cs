using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Core;
using Jalnora.Packages.NormeTra.Services;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// The team package (093) as the IDE's package host loads it from its Packages folder.
	/// </summary>
	public class TeamPackageTests
	{
		[Fact]
		public void ThePackageHostRegistersTheTeamService()
		{
			string folder = Path.Combine(Path.GetTempPath(), "normetra_packages_" + System.Guid.NewGuid().ToString("N"));
			string packages = Path.Combine(folder, "Packages");
			Directory.CreateDirectory(packages);
			try
			{
				File.Copy(typeof(GXserverService).Assembly.Location, Path.Combine(packages, "Jalnora.Packages.NormeTra.dll"));

				Connector.CustomStartBL(Path.GetDirectoryName(typeof(TeamPackageTests).Assembly.Location), packages, false);

				Assert.IsType<GXserverService>(BLServices.GXserver);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
