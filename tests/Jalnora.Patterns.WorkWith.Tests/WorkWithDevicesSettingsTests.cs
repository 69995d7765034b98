using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// The WorkWith for devices settings of a KB: the defaults the pattern's files give a model, as the layouts of
	/// a devices instance read them.
	/// </summary>
	public class WorkWithDevicesSettingsTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public WorkWithDevicesSettingsTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// A layout is configured from the settings' platform it names (its OS and screen bounds), a layout
		/// naming none from "Any Platform"; a device then gets the layout of its platform when there is one
		/// (an iPad), else the layout for any platform (an Android phone).
		/// </summary>
		[Fact]
		public void ALayoutTakesTheOSAndBoundsOfItsPlatformFromTheDefaultSettings()
		{
			m_Server.InNewKB("s5_106set_layouts", CheckLayouts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckLayouts(KBModel model)
		{
			Attribute id = new Attribute(model) { Name = "CustomerId", Description = "Customer Id" };
			id.Save();
			Transaction transaction = new Transaction(model) { Name = "Customer", Description = "Customer" };
			transaction.Structure.Root.AddAttribute(id).IsKey = true;
			transaction.Save();
			PatternInstance instance = new PatternInstance(model, WorkWithDevicesPattern.Id);
			((DefaultInstanceGenerator)new WorkWithDevicesPattern().GetInstanceGenerator()).Generate(transaction, instance);

			// As the layout editor adds a layout for a platform: a new layout, given the platform's name and a mode.
			PatternInstanceElement section = instance.PatternPart.SelectSingleElement("/instance/level/detail/sections/section");
			PatternInstanceElement iPad = section.Children.AddNewElement("layout");
			iPad.Attributes.SetPropertyValue("Platform", "iPad");
			iPad.Attributes.SetPropertyValue("Type", "View");

			IDictionary<PatternInstanceElement, LayoutConfiguration> layouts = LayoutConfiguration.CollectLayoutConfigurations(null, section);
			LayoutConfiguration iPadLayout = layouts.Values.Single(layout => layout.PlatformName == "iPad");
			Assert.Equal("iOS", iPadLayout.PlatformOS);
			Assert.Equal(768, iPadLayout.PlatformBounds.X);
			LayoutConfiguration anyView = layouts.Values.Single(layout => layout.PlatformName == "Any Platform" && layout.Mode == "View");
			Assert.Equal("All", anyView.PlatformOS);

			Assert.Same(iPadLayout, LayoutConfiguration.GetBestMatch(layouts.Values, "iOS", "", new Rectangle(768, 1024, 0, 0), "View", "Portrait", true, false));
			Assert.Same(anyView, LayoutConfiguration.GetBestMatch(layouts.Values, "Android", "", new Rectangle(360, 640, 0, 0), "View", "Portrait", true, false));
		}

		/// <summary>
		/// Settings of an older version (0.8: a "General" platform, an Insert action without caption) are brought to
		/// the current one as they are read: "General" becomes "Any Platform" for any OS, the platforms added since
		/// are there with their bounds, and the standard action gets its caption back.
		/// </summary>
		[Fact]
		public void SettingsOfAnOlderVersionAreAdaptedAsTheyAreRead()
		{
			m_Server.InNewKB("s5_106set_adapted", CheckAdapted);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckAdapted(KBModel model)
		{
			PatternSettings settings = PatternSettings.Get(model, WorkWithDevicesPattern.Definition);
			XmlDocument old = new XmlDocument();
			old.LoadXml("<Config><Platforms><Platform Name=\"General\" OS=\"Android\" Size=\"Small\" /></Platforms><StandardActions><Insert /></StandardActions></Config>");
			PatternBasePart.ReadFrom(settings.PatternPart, old, new Version(0, 8), SerializationFormat.ImportExport);
			settings.Save();

			WorkWithDevicesSettings devices = WorkWithDevicesSettings.Get(model);
			Assert.Null(devices.FindPlatform("General"));
			Assert.Equal("All", devices.FindPlatform("Any Platform").OS);
			Assert.Equal(720, devices.FindPlatform("Android Tablet 10\"").MinimumShortestBound);
			Assert.Equal("GXM_insert", devices.StandardActions.FindAction("Insert").Caption);
		}
	}
}
