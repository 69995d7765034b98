/*
 * Loads a built UI package assembly from the framework's Packages folder and builds its declared
 * menus into a new main window. For each command the test names, it checks that the key appears
 * somewhere in the named menu and that the package's command target handles a state query for it.
 * The global service manager is swapped for a fresh one holding a product and a KB service, and
 * restored in finally. The package and the KB service are revoked from the shared events so the
 * IDE other tests started is left as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Layers.Framework;
using Xunit;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// The UI packages' declarations as the IDE's start reads them (each package of 034's Packages/ built, its
	/// declaration's menus built into the main window): every command a package's code registers stands in the menu
	/// its declaration names, and the package answers that menu entry's command.
	/// </summary>
	[Collection("IDE")]
	public class PackageMenusTests
	{
		static readonly Guid Core = new Guid("98121D96-A7D8-468b-9310-B1F468F812AE");

		/// <summary>034_JalnoraFrameworkDE/bin/&lt;configuration&gt;/net48/Packages, beside tests/Jalnora.IDE.Tests/bin.</summary>
		static string PackagesDirectory()
		{
			// The trailing separator is trimmed because DirectoryInfo would otherwise treat the
			// path's last segment as empty and Parent would stop one level short.
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			// From .../tests/Jalnora.IDE.Tests/bin/Debug/net48, five Parents reach the folder
			// above tests; that gives .../034_JalnoraFrameworkDE/bin/Debug/net48/Packages, with
			// the same configuration and framework names.
			return Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName, "034_JalnoraFrameworkDE", "bin", bin.Parent.Name, bin.Name, "Packages");
		}

		static IGxPackage LoadPackage(string assemblyFile)
		{
			string packages = PackagesDirectory();
			// Resolves a package's dependencies from the same Packages folder and returns null for
			// any assembly not there, leaving other resolvers to try.
			ResolveEventHandler beside = (sender, e) =>
			{
				string library = Path.Combine(packages, new AssemblyName(e.Name).Name + ".dll");
				return File.Exists(library) ? Assembly.LoadFrom(library) : null;
			};
			AppDomain.CurrentDomain.AssemblyResolve += beside;
			try
			{
				Assembly assembly = Assembly.LoadFrom(Path.Combine(packages, assemblyFile));
				// Single requires exactly one PackageAttribute on the assembly; none or several
				// fails the test.
				PackageAttribute declared = (PackageAttribute)assembly.GetCustomAttributes(typeof(PackageAttribute), false).Single();
				// true lets a non-public parameterless constructor be used.
				IGxPackage package = (IGxPackage)Activator.CreateInstance(declared.PackageClassType, true);
				package.Initialize(GxServiceManager.Services);
				return package;
			}
			finally
			{
				// The handler is removed even if loading fails, so later resolutions in the
				// process do not search the Packages folder.
				AppDomain.CurrentDomain.AssemblyResolve -= beside;
			}
		}

		/// <summary>
		/// Walks the menu depth-first, yielding each item's command key and then descending into
		/// any child list; items with an empty key, such as separators or submenu headers, are
		/// skipped.
		/// </summary>
		static IEnumerable<CommandKey> CommandsIn(IMenuList menu)
		{
			foreach (object child in menu.Items)
			{
				IMenuItem item = child as IMenuItem;
				if (item != null && item.CommandKey != CommandKey.Empty)
					yield return item.CommandKey;
				IMenuList list = child as IMenuList;
				if (list != null)
					foreach (CommandKey key in CommandsIn(list))
						yield return key;
			}
		}

		[Theory]
		[InlineData("Jalnora.Packages.GAM.UI.dll", "GAM", "GAMCreateTables GAMInitializeMetadata GAMRegisterApplications GAMCreateGamPackage GAMUpdateConnectionFile GAMEditInstallationSettings")]
		[InlineData("DVGWizard.dll", "Tools", "ReverseEngineering")]
		[InlineData("Jalnora.Packages.Comparer.UI.dll", "TreeContext", "SelectLeftSideToCompare CompareWithOtherSelected CompareSelectedObjects CompareWithCurrentRevision SelectLeftVersion CompareWithOtherVersion CompareSelectedVersions CompareWithActiveVersion MergeVersions")]
		[InlineData("Jalnora.Packages.GxCloud.UI.dll", "GXCloudPreferencesContext", "Deploy ConnectToExistingApp")]
		public void EachCommandThePackageRegistersStandsInItsDeclaredMenuAndThePackageAnswersIt(string assemblyFile, string menuId, string commands)
		{
			// The IDE's services the menus and the packages' queries ask: the product, the KB service (no KB open).
			GxServiceManager previous = GxServiceManager.Services;
			GxServiceManager.Services = new MenuServices();
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			// The product is added as AllFeaturesProduct, so a package's state query is not turned
			// down for a missing feature.
			GxServiceManager.Services.AddService(null, new AllFeaturesProduct());
			KBService kbService = new KBService();
			GxServiceManager.Services.AddService(null, kbService);
			IGxPackage package = LoadPackage(assemblyFile);
			using (MdiMainWindow form = new MdiMainWindow())
			try
			{
				MdiMainWindow.Environment = form;
				MenuBuilder builder = new MenuBuilder(form.Menu, new CommandManager());
				Jalnora.Packages.Definition.Package declarations = package.GetPackageDeclarations();
				builder.AddMenus(declarations.Menus, declarations.Commands, declarations.Groups, new DefaultMenuResolver(package.Id, null, null));
				builder.BuildMenus();

				IMenuList menu = new MenuService(form).GetMenuItemContext(package.Id, menuId);
				Assert.NotNull(menu);
				List<CommandKey> inMenu = CommandsIn(menu).ToList();
				ICommandTarget target = ((Jalnora.Architecture.UI.Framework.Packages.IGxPackageUI)package).GetCommandTarget();
				// The commands argument is one space-separated string; "Deploy
				// ConnectToExistingApp" yields two keys under the package's id.
				foreach (string command in commands.Split(' '))
				{
					CommandKey key = new CommandKey(package.Id, command);
					Assert.Contains(key, inMenu);
					// The status starts as Visible; the assertion checks only that QueryState
					// returns true, meaning the package handled the query.
					CommandStatus status = new CommandStatus(CommandState.Visible);
					Assert.True(target.QueryState(key, new CommandData(), ref status), command + " is answered by its package");
				}
			}
			finally
			{
				// The package and the KB service leave the events they joined, so the IDE started by other tests is alone.
				Jalnora.Architecture.Common.Events.EventsService.Events.Revoke(package);
				Jalnora.Architecture.Common.Events.EventsService.Events.Revoke(kbService);
				GxServiceManager.Services = previous;
				Jalnora.Architecture.Common.Services.Services.Provider = previous;
			}
		}

		/// <summary>
		/// A fresh instance replaces the global manager for this test, so the services added here
		/// never reach the one the started IDE uses.
		/// </summary>
		sealed class MenuServices : GxServiceManager { }
	}
}
