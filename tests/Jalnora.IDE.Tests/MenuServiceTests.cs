/*
 * Two tests build a package's context menu from a Menu definition and a CommandDefinition through
 * MenuBuilder, then check what was built. The first builds onto the main window's menu and looks
 * the menu up through MenuService by package id and menu id. It then shows the menu with a context
 * object, which MenuManager.LastContextData must hold afterwards. The second builds onto a bare
 * MenuManager over a ToolBarManager and checks the caption of the only item. Both tests set the
 * services provider and call EnsureProduct before any UI object is made.
 */
using System;
using System.Drawing;
using System.Linq;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Definition;
using Xunit;
using Menu = Jalnora.Packages.Definition.Menu;
using Command = Jalnora.Packages.Definition.Command;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// The IDE's menu service over the menus built from a package's definitions: the context menu a
	/// package declares (as the WinForms editor declares its design surface's menus) is found by its id and
	/// shown with the context data its commands take.
	/// </summary>
	public class MenuServiceTests
	{
		/// <summary>
		/// The same id keys the built menus through DefaultMenuResolver and is the only id
		/// PackageTarget.GetPackage answers with a target, so menus and command target meet on one
		/// package.
		/// </summary>
		static readonly Guid PackageId = new Guid("7A41C2D9-5E18-4B3F-8C6A-0D9E2F1B3C47");

		[Fact]
		public void APackagesContextMenu_IsFoundByItsIdAndShownWithItsContextData()
		{
			// The provider is set before EnsureProduct and before the window is made, so
			// everything created afterwards finds the services.
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			IGxServiceProviderExtensions.EnsureProduct();
			using (MdiMainWindow form = new MdiMainWindow())
			{
				// Environment is a static, so it still points at this window after the using block
				// disposes it.
				MdiMainWindow.Environment = form;
				CommandManager commands = new CommandManager();
				// Without a target manager, the command manager would have no target chain for the
				// package's commands.
				commands.TargetManager = new PackageTarget();
				MenuBuilder builder = new MenuBuilder(form.Menu, commands);
				CommandDefinition columns = new CommandDefinition { id = "Columns" };
				// The menu's single item names the command by refid, which must equal the
				// CommandDefinition id "Columns" for the builder to pair them.
				Menu context = new Menu { id = "GridContext", type = MenuType.ContextMenu, Items = new object[] { new Command { refid = "Columns" } } };
				builder.AddMenus(new[] { context }, new[] { columns }, null, new DefaultMenuResolver(PackageId, null, null));
				// AddMenus only queues the definitions; BuildMenus turns them into menu items, and
				// the lookups below see nothing before it runs.
				builder.BuildMenus();
				MenuService menus = new MenuService(form);

				Assert.NotNull(menus.GetMenuItemContext(PackageId, "GridContext"));
				// An id the package never declared gives null rather than an exception.
				Assert.Null(menus.GetMenuItemContext(PackageId, "NoSuchMenu"));

				object grid = new object();
				// Assert.Same then checks that the very grid object passed here is what
				// MenuManager kept as the last context data, not a copy.
				menus.ShowContextMenu(PackageId, "GridContext", new Point(10, 10), grid);
				Assert.Same(grid, MenuManager.LastContextData);
				// Closed inside the using block so the menu is not left open when the form is
				// disposed.
				menus.CloseContextMenu();
			}
		}

		[Fact]
		public void WithoutAMainMenuBar_APackagesContextMenuIsBuiltWithItsAccessKeys()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			IGxServiceProviderExtensions.EnsureProduct();
			using (ToolBarManager toolbars = new ToolBarManager())
			{
				MenuManager manager = new MenuManager(toolbars);
				MenuBuilder builder = new MenuBuilder(manager, new CommandManager());
				Menu context = new Menu { id = "GridContext", type = MenuType.ContextMenu, Items = new object[] { new Command { refid = "Columns" } } };
				builder.AddMenus(new[] { context }, new[] { new CommandDefinition { id = "Columns" } }, null, new DefaultMenuResolver(PackageId, null, null));
				builder.BuildMenus();

				// Single() requires exactly one context menu to have been built. The command id
				// "Columns" comes back as the caption "&Columns", where the ampersand marks C as
				// the access key.
				Assert.Equal("&Columns", manager.ContextMenus.Single().Tools[0].SharedProps.Caption);
			}
		}

		/// <summary>
		/// A command target manager for the first test. Its before and after chains are empty, its
		/// current chain holds one target for every command key, and GetPackage returns that target
		/// for PackageId and null for any other id.
		/// </summary>
		sealed class PackageTarget : ICommandTargetManager
		{
			readonly ICommandTarget m_Target = new RecordingTarget();
			public System.Collections.Generic.IEnumerable<ICommandTarget> BeforePackageChainOfCommand() { return new ICommandTarget[0]; }
			public System.Collections.Generic.IEnumerable<ICommandTarget> AfterPackageChainOfCommand() { return new ICommandTarget[0]; }
			public System.Collections.Generic.IEnumerable<ICommandTarget> CurrentChainOfCommand(CommandKey commandKey) { return new[] { m_Target }; }
			public ICommandTarget GetPackage(Guid guid) { return guid == PackageId ? m_Target : null; }
		}
	}
}
