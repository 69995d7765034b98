using System.Linq;
using System.Runtime.CompilerServices;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Xunit;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// The editor's objects of a WorkWith for devices instance, on the instance the pattern makes for a transaction.
	/// </summary>
	public class WorkWithDevicesFindsTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public WorkWithDevicesFindsTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// A tab's properties read and write its own value of a property its tab control has too.
		/// </summary>
		[Fact]
		public void ATabsPropertiesReadAndWriteItsOwnValueOfAPropertyItsParentHasToo()
		{
			m_Server.InNewKB("f99_tab_props", CheckTabProperties);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckTabProperties(KBModel model)
		{
			Transaction customer = WorkWithTests.Customer(model);
			customer.Save();
			PatternInstance instance = PatternVirtualPartItem.ItemsOf(customer).Single(item => item.Pattern == WorkWithDevicesPattern.Definition).PatternInstance;
			PatternInstanceElement tab = instance.PatternPart.SelectSingleElement("/instance/level/list/layout/table/row/cell").Children.AddNewElement("tab");
			PatternInstanceElement item = tab.Children.AddNewElement("item");
			tab.Attributes.SetPropertyValue("id", "Tabs");
			item.Attributes.SetPropertyValue("id", "General");
			TabProperties properties = new TabProperties(item);
			Assert.Equal("General", properties.GetPropertyValue("id"));
			properties.SetPropertyValue("id", "Main");
			Assert.Equal(new[] { "Main", "Tabs" }, new[] { item, tab }.Select(element => element.Attributes.GetPropertyValue<string>("id")));
		}
	}
}
