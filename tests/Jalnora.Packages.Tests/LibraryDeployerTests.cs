/*
 * Writes a ReorgsDescriptor XML to a temporary file and reads it back with
 * ReorgsDescriptor.DeserializeFromXml. The tests check the create info, the version info and the
 * chain of upgrades from a given installed version. A truncated copy must fail with the parse
 * error as its cause. The file is deleted in finally whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using Jalnora.LibraryDeployer;
using Xunit;

namespace Jalnora.Packages.Tests
{
	/// <summary>
	/// A library's ReorgsDescriptor.xml as the library deployer reads it before a deploy.
	/// </summary>
	public class LibraryDeployerTests
	{
		/// <summary>
		/// The upgrades are listed newest first (2 to 3 before 1 to 2), so the test also shows that
		/// GetUpgradeReorgInfoList orders them by version, not by their position in the document.
		/// </summary>
		const string Descriptor = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ReorgsDescriptor>
  <CreateDBInfo>
    <Descriptions><Description culture=""en"">Creates the tables</Description></Descriptions>
    <Version>3</Version>
    <Name>CreateTables</Name>
    <MetadataLoader>LoadMetadata</MetadataLoader>
  </CreateDBInfo>
  <UpgradeReorgsInfo>
    <UpgradeReorgInfo><FromVersion>2</FromVersion><ToVersion>3</ToVersion><Programs><Program><Type>DataReorg</Type><Name>R23</Name></Program></Programs></UpgradeReorgInfo>
    <UpgradeReorgInfo><FromVersion>1</FromVersion><ToVersion>2</ToVersion><Programs><Program><Type>StructureReorg</Type><Name>R12</Name></Program></Programs></UpgradeReorgInfo>
  </UpgradeReorgsInfo>
  <VersionInfo><CheckVersionProgram>GetVersion</CheckVersionProgram><DeployerProgram>Deploy</DeployerProgram></VersionInfo>
</ReorgsDescriptor>";

		static string Write(string text)
		{
			string file = Path.Combine(Path.GetTempPath(), "ReorgsDescriptor_" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, text);
			return file;
		}

		[Fact]
		public void TheDescriptorGivesTheUpgradesFromTheInstalledVersionToTheLibrarysOne()
		{
			string file = Write(Descriptor);
			try
			{
				ReorgsDescriptor descriptor = ReorgsDescriptor.DeserializeFromXml(file);

				Assert.Equal("3", descriptor.CreateDBInfo.Version);
				Assert.Equal("LoadMetadata", descriptor.CreateDBInfo.MetadataLoader);
				Assert.Equal("GetVersion", descriptor.VersionInfo.CheckVersionProgram);
				// From version 1 both steps apply in order, R12 then R23; from 2 only the
				// DataReorg step R23 applies; from 3, the library's own version, none do.
				Assert.Equal(new[] { "R12", "R23" }, descriptor.GetUpgradeReorgInfoList("1").Select(u => u.Programs[0].Name).ToArray());
				Assert.Equal(ProgramType.DataReorg, descriptor.GetUpgradeReorgInfoList("2")[0].Programs[0].Type);
				Assert.Empty(descriptor.GetUpgradeReorgInfoList("3"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void AMalformedDescriptorIsReportedAsAnErrorInTheDocument()
		{
			// Removing the closing root tag leaves the XML unfinished.
			string file = Write(Descriptor.Replace("</ReorgsDescriptor>", ""));
			try
			{
				// The read fails with an InvalidOperationException whose innermost cause is the
				// XmlException from parsing.
				InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => ReorgsDescriptor.DeserializeFromXml(file));
				Assert.IsType<System.Xml.XmlException>(error.GetBaseException());
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
