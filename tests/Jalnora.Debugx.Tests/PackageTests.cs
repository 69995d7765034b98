/*
 * Loads the debugger's two packages as the package host does: it scans the folder of each
 * package's assembly, finds the package by type name in the catalog and checks whether it is a UI
 * package. The BL package is loaded and initialised with the global services; a published
 * before-specify-daemon event must then empty the shared structured data type cache. The UI
 * package's declarations must give the Debug main menu and the Configuration list command. Its
 * breakpoint tool window must follow adds, enable changes and removals in the session's breakpoint
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Procedure = CaldaTro.Common.Objects.Procedure;
using CaldaTro.Common.Parts;
using CaldaTro.Debugx.ObjectModel;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Packages.Debugx.UI.Breakpoints;
using Jalnora.Packages.Definition;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace Jalnora.Debugx.Tests
{
	public class PackageTests
	{
		/// <summary>
		/// Publishes on the same event topic the specifier's daemon uses, so subscribers to that
		/// topic receive Start's call; Start is called only after the daemon joins the event
		/// broker.
		/// </summary>
		public class SpecifierDaemon
		{
			[EventPublication("event://Genexus/BeforeSpecifyDaemon")]
			public event EventHandler<EventArgs> BeforeSpecifyDaemon;

			public void Start()
			{
				BeforeSpecifyDaemon(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The package host finds the debugger's BL package by its assembly attribute, loads it from
		/// the packages folder and initialises it; from then on a specifier daemon's start clears
		/// the specifier's caches through the package.
		/// </summary>
		[Fact]
		public void ThePackageHostLoadsTheDebuggerPackageWhichClearsTheSpecifierCachesBeforeADaemon()
		{
			// The folder of the BL package's own assembly serves as the packages folder, so the
			// scan finds the package there.
			string folder = Path.GetDirectoryName(typeof(Jalnora.Packages.Debugx.BL.Package).Assembly.Location);
			GeneralPackageManager manager = new GeneralPackageManager { PackagesDirectory = folder };
			PackagesCatalog catalog = manager.ScanPackages(null, folder, true);
			InstalledPackage found = catalog.Packages.Single(p => p.Type == typeof(Jalnora.Packages.Debugx.BL.Package).FullName);
			Assert.False(found.IsUIPackage);

			// LoadPackage must report success before the package is looked up in manager.Packages.
			Assert.Equal(true, manager.LoadPackage(found));
			IGxPackage package = manager.Packages.Single(p => p is Jalnora.Packages.Debugx.BL.Package);
			manager.InitializePackage(package, GxServiceManager.Services);

			SpecifierDaemon daemon = new SpecifierDaemon();
			// Participate wires the daemon's published event into the broker; the finally block
			// revokes it so later tests do not raise it.
			EventsService.Events.Participate(daemon);
			try
			{
				// Seeding one entry makes an empty dictionary afterwards show that the event
				// cleared it.
				GXStructuredDataType.AllByKey["[Customer]"] = new GXStructuredDataType("[Customer]");
				daemon.Start();
				Assert.Empty(GXStructuredDataType.AllByKey);
			}
			finally
			{
				EventsService.Events.Revoke(daemon);
				package.Close();
			}
		}

		/// <summary>
		/// The package host finds the debugger's UI package; its declarations give the Debug menu and
		/// the configuration list, and its breakpoint tool window lists the session's breakpoints.
		/// </summary>
		[Fact]
		public void TheUIPackageDeclaresTheDebugMenuAndItsBreakpointWindowFollowsTheSession()
		{
			string folder = Path.GetDirectoryName(typeof(Jalnora.Packages.Debugx.UI.Package).Assembly.Location);
			PackagesCatalog catalog = new GeneralPackageManager().ScanPackages(null, folder, true);
			InstalledPackage found = catalog.Packages.Single(p => p.Type == typeof(Jalnora.Packages.Debugx.UI.Package).FullName);
			Assert.True(found.IsUIPackage);

			Jalnora.Packages.Debugx.UI.Package package = new Jalnora.Packages.Debugx.UI.Package();
			Package declarations = package.GetPackageDeclarations();
			// The main menu declares exactly one item, a popup; Single throws if there is more
			// than one.
			Popup debug = (Popup)declarations.Menus.Single(m => m.type == MenuType.Mainmenu).Items.Single();
			Assert.Equal("Debug", debug.name);
			Assert.Contains(debug.Items.OfType<Group>().SelectMany(g => g.Items.OfType<Command>()), c => c.refid == "StepInto");
			Assert.Equal(CommandDefinitionType.List, declarations.Commands.Single(c => c.id == "Configuration").type);

			// The services the IDE's start hands in (no knowledge base is open).
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			// A procedure key (id 9) and the procedure part's type GUID say where the breakpoint
			// sits.
			EntityKey program = new EntityKey(typeof(Procedure).GUID, 9);
			Guid part = typeof(ProcedurePart).GUID;
			using (BreakpointToolwindow window = (BreakpointToolwindow)package.CreateToolWindow(BreakpointToolwindow.Id))
			{
				ListView list = window.Controls.OfType<ListView>().Single();
				Session.Instance.Breakpoints.Add(program, Breakpoint.Create(program, part, 5, BreakpointType.ServerSide));
				try
				{
					// The list shows one row per breakpoint, with line number 5 in its second
					// column.
					Assert.Equal("5", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
					// Unchecking the row writes back to the session and disables the breakpoint.
					list.Items[0].Checked = false;
					Assert.False(Session.Instance.Breakpoints.Get(program, part, 5).Enabled);
				}
				finally
				{
					// Removal runs in finally so the session's breakpoint goes even when an
					// assertion fails; the window's list must then be empty.
					Session.Instance.Breakpoints.RemoveAt(program, part);
				}
				Assert.Empty(list.Items);
			}
		}
	}
}
