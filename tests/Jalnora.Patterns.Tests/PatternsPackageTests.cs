using System;
using System.IO;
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
	public class PatternsPackageTests
	{
		private static readonly Guid CategoryId = new Guid("7060F06D-C463-43ab-A208-A9385E2A6895");

		/// <summary>
		/// The package host scans the packages folder, loads and initializes the patterns package as
		/// the IDE's start does; the package reads the Category pattern from Packages/Patterns/Category.
		/// </summary>
		[Fact]
		public void TheHostLoadsThePatternsPackageWhichLoadsTheCategoryPattern()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			GeneralPackageManager packages = GeneralPackageManager.Manager;
			PackageManager.Manager = packages;
			PackagesCatalog catalog = packages.ScanPackages(null, packages.PackagesDirectory, true);
			Assert.Contains(catalog.Packages, p => p.Type == "Jalnora.Packages.Patterns.Package");

			packages.LoadPackages(false, ref catalog);
			packages.InitializePackages(GxServiceManager.Services);
			CheckCategoryPattern();
		}

		/// <summary>
		/// Reads the package's own state; apart, since the package assembly binds once it is loaded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckCategoryPattern()
		{
			PatternDefinition category = PatternEngine.GetPatternDefinition(CategoryId);
			Assert.NotNull(category);
			Assert.Same(category, PatternEngine.GetPatternDefinition("Category"));
			// The package's custom initializers create each pattern's implementation from its assembly.
			Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "Jalnora.Patterns.Category");

			SpecificationType item = category.InstanceSpecification.FindSpecificationType("Attribute");
			Assert.True(item.FindAttribute("attribute").IsReferenceType());
			Assert.Equal(typeof(bool), item.FindAttribute("visible").GetImplementationType());
			Assert.Equal("Category<Object>", category.SettingsSpecification.FindSpecificationType("TransactionsName").FindAttribute("category").GetDefaultValue());
		}
	}
}
