using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Layers.Framework;
using Xunit;

namespace Jalnora.Packages.Tests
{
	/// <summary>
	/// Loads and initializes the packages of the Packages folder once, as the IDE's start does.
	/// </summary>
	public class HostFixture
	{
		public HostFixture()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			GeneralPackageManager packages = GeneralPackageManager.Manager;
			PackageManager.Manager = packages;
			packages.AddPackage(Jalnora.Architecture.Common.CommonLayer.Package);
			Catalog = new PackagesCatalog();
			packages.LoadPackages(true, ref Catalog);
			packages.InitializePackages(GxServiceManager.Services);
		}

		public PackagesCatalog Catalog;
	}

	public partial class BusinessPackagesTests : IClassFixture<HostFixture>
	{
		static readonly Guid CloudServiceId = new Guid("183BFD26-09AC-4B81-8E6E-933DBBEF0E04");
		readonly HostFixture m_Host;

		public BusinessPackagesTests(HostFixture host)
		{
			m_Host = host;
		}

		/// <summary>
		/// The host finds each package by its assembly attribute and registers the services its declaration names.
		/// </summary>
		[Fact]
		public void TheHostLoadsThePackagesAndRegistersTheServicesTheyDeclare()
		{
			string[] types = m_Host.Catalog.Packages.Select(p => p.Type).ToArray();
			Assert.Contains("Jalnora.Packages.Comparer.BL.Package", types);
			Assert.Contains("Jalnora.Packages.GxCloud.BL.Package", types);
			Assert.Contains("Jalnora.Packages.HelpGenerator.Package", types);
			Assert.Contains("Jalnora.Packages.Generators.Package", types);
			Assert.Contains("Jalnora.Packages.KnowledgeManager.Package", types);

			Assert.True(BLServices.IsComparerAvailable);
			Assert.NotNull(BLServices.Merge);
			Assert.NotNull(BLServices.HelpGenerator);
			Assert.NotNull(BLServices.KnowledgeManager);
			Assert.NotNull(GxServiceManager.Services.GetService(CloudServiceId));
		}

		/// <summary>
		/// Two versions of an object's source through the comparer service: the changed line is marked on both
		/// sides, the added one on the right, the others stay equal.
		/// </summary>
		[Fact]
		public void TheComparerMarksTheLinesThatChangedBetweenTwoVersions()
		{
			IList<string> before = new List<string> { "Event Start", "  &Name = 'a'", "EndEvent" };
			IList<string> after = new List<string> { "Event Start", "  &Name = 'b'", "  &Count = 1", "EndEvent" };

			DiffViewLines left, right;
			BLServices.Comparer.CompareSource(before, after, out left, out right);

			Assert.Equal(NodeType.Equal, left.First(l => l.Text == "Event Start").LineType);
			Assert.Equal(NodeType.Equal, right.First(l => l.Text == "EndEvent").LineType);
			Assert.NotEqual(NodeType.Equal, left.First(l => l.Text == "  &Name = 'a'").LineType);
			Assert.NotEqual(NodeType.Equal, right.First(l => l.Text == "  &Name = 'b'").LineType);
			Assert.Equal(NodeType.Added, right.First(l => l.Text == "  &Count = 1").LineType);
		}

		/// <summary>
		/// The same source on both sides: no line differs.
		/// </summary>
		[Fact]
		public void TheComparerFindsNoDifferenceBetweenEqualVersions()
		{
			IList<string> source = new List<string> { "Event Start", "EndEvent" };
			DiffViewLines left, right;
			BLServices.Comparer.CompareSource(source, new List<string>(source), out left, out right);
			Assert.All(left, l => Assert.Equal(NodeType.Equal, l.LineType));
			Assert.All(right, l => Assert.Equal(NodeType.Equal, l.LineType));
		}
	}
}
