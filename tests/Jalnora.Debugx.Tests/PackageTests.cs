using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Debugx.ObjectModel;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace Jalnora.Debugx.Tests
{
	public class PackageTests
	{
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
			string folder = Path.GetDirectoryName(typeof(Jalnora.Packages.Debugx.BL.Package).Assembly.Location);
			GeneralPackageManager manager = new GeneralPackageManager { PackagesDirectory = folder };
			PackagesCatalog catalog = manager.ScanPackages(null, folder, true);
			InstalledPackage found = catalog.Packages.Single(p => p.Type == typeof(Jalnora.Packages.Debugx.BL.Package).FullName);
			Assert.False(found.IsUIPackage);

			Assert.Equal(true, manager.LoadPackage(found));
			IGxPackage package = manager.Packages.Single(p => p is Jalnora.Packages.Debugx.BL.Package);
			manager.InitializePackage(package, GxServiceManager.Services);

			SpecifierDaemon daemon = new SpecifierDaemon();
			EventsService.Events.Participate(daemon);
			try
			{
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
	}
}
