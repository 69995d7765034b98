/*
 * Loads every package in the packages folder once per test class through the PackageHost fixture.
 * It then checks the pattern definitions the patterns package read: Category, Dashboard, and
 * Broken, whose specification uses an unknown type. Each test calls a separate non-inlined method
 * that touches the package's types. The JIT therefore resolves those types only when that method
 * is compiled, after the host has loaded the package assembly.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Specification;
using Xunit;

namespace Jalnora.Patterns.Tests
{
	/// <summary>
	/// The package host scans the packages folder, loads and initializes the packages there as the
	/// IDE's start does (once for the tests of the class).
	/// </summary>
	public sealed class PackageHost
	{
		public PackageHost()
		{
			// The service provider and the PackageManager.Manager singleton are set first;
			// scanning, loading and initializing follow in that order.
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			GeneralPackageManager packages = GeneralPackageManager.Manager;
			PackageManager.Manager = packages;
			Catalog = packages.ScanPackages(null, packages.PackagesDirectory, true);
			// LoadPackages takes the catalog by ref, so it goes through a local; the Catalog
			// property keeps the catalog as scanned even if LoadPackages replaces the local.
			PackagesCatalog catalog = Catalog;
			packages.LoadPackages(false, ref catalog);
			packages.InitializePackages(GxServiceManager.Services);
		}

		public PackagesCatalog Catalog { get; private set; }
	}

	/// <summary>
	/// The patterns package reads the patterns from Packages/Patterns. The package's own types are
	/// read in methods apart: the package assembly binds once the host has loaded it.
	/// </summary>
	public class PatternsPackageTests : IClassFixture<PackageHost>
	{
		/// <summary>
		/// Fixed ids of the Category and Dashboard patterns. The lookups by id and by name must
		/// return the same definition object.
		/// </summary>
		private static readonly Guid CategoryId = new Guid("7060F06D-C463-43ab-A208-A9385E2A6895");
		private static readonly Guid DashboardId = new Guid("9BDCC055-174E-4af6-96CB-A2CEEF6C5F09");
		private readonly PackageHost m_Host;

		public PatternsPackageTests(PackageHost host)
		{
			m_Host = host;
		}

		[Fact]
		public void TheHostLoadsThePatternsPackageWhichLoadsTheCategoryPattern()
		{
			Assert.Contains(m_Host.Catalog.Packages, p => p.Type == "Jalnora.Packages.Patterns.Package");
			CheckCategoryPattern();
		}

		/// <summary>
		/// NoInlining keeps this body out of the test method, so the package's types are bound only
		/// when this method runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckCategoryPattern()
		{
			PatternDefinition category = PatternEngine.GetPatternDefinition(CategoryId);
			Assert.NotNull(category);
			// Assert.Same shows that the id and name lookups return one shared definition, not two
			// built separately.
			Assert.Same(category, PatternEngine.GetPatternDefinition("Category"));
			// The package's custom initializers create each pattern's implementation from its assembly.
			Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "Jalnora.Patterns.Category");

			SpecificationType item = category.InstanceSpecification.FindSpecificationType("Attribute");
			// attribute must be a reference to an object, visible is implemented as bool, and the
			// category setting defaults to Category<Object>.
			Assert.True(item.FindAttribute("attribute").IsReferenceType());
			Assert.Equal(typeof(bool), item.FindAttribute("visible").GetImplementationType());
			Assert.Equal("Category<Object>", category.SettingsSpecification.FindSpecificationType("TransactionsName").FindAttribute("category").GetDefaultValue());
		}

		[Fact]
		public void ThePatternsPackageLoadsTheDashboardPattern()
		{
			CheckDashboardPattern();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckDashboardPattern()
		{
			PatternDefinition dashboard = PatternEngine.GetPatternDefinition(DashboardId);
			Assert.NotNull(dashboard);
			Assert.Same(dashboard, PatternEngine.GetPatternDefinition("Dashboard"));
			Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "Jalnora.Patterns.Dashboard");

			SpecificationType items = dashboard.InstanceSpecification.FindSpecificationType("Items");
			Assert.NotNull(items);
			Assert.True(dashboard.InstanceSpecification.FindSpecificationType("Link").FindAttribute("Image").IsReferenceType());
		}

		[Fact]
		public void AnAttributeOfAnUnknownTypeReportsTheSpecificationError()
		{
			CheckBrokenPattern();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckBrokenPattern()
		{
			// The Broken pattern loads even though its tint attribute has the unknown type colour;
			// the error appears only when the implementation type is requested.
			SpecificationAttribute tint = PatternEngine.GetPatternDefinition("Broken").InstanceSpecification.GetRootType().FindAttribute("tint");

			PatternDefinitionException ex = Assert.Throws<PatternDefinitionException>(() => tint.GetImplementationType());
			Assert.Equal("Spec data type not recognized: colour", ex.Message);
		}
	}
}
