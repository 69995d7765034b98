using System.Linq;
using System.Runtime.CompilerServices;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.Dashboard;
using Xunit;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// The Dashboard pattern (103, loaded from Packages/Patterns/Dashboard) in a KB on the KB store.
	/// </summary>
	public class DashboardTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public DashboardTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// A dashboard with two actions, each with the event that calls its procedure, is read back
		/// from its instance, validated (its events convert to actions) and applied: the dashboard is
		/// saved with its items and events.
		/// </summary>
		[Fact]
		public void ADashboardWithTwoActionsIsReadAndAppliedAndSaved()
		{
			m_Server.InNewKB("dashboard_apply", CheckApply);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CheckApply(KBModel model)
		{
			foreach (string name in new[] { "ListCustomers", "ListProducts" })
				new Procedure(model) { Name = name, Description = name }.Save();
			PatternInstance instance = new PatternInstance(model, DashboardPattern.Id) { Name = "MainMenu", Description = "Main menu" };
			DashboardInstance dashboard = new DashboardInstance(instance);
			dashboard.Title = "Main menu";
			dashboard.Items.AddAction("Customers");
			dashboard.Items.AddAction("Products");
			dashboard.AddAction("Alerts");
			dashboard.SaveTo(instance);
			instance.Parts.Get<EventsPart>().Source = "Event 'Customers'\r\n\tListCustomers.Call()\r\nEndEvent\r\n\r\nEvent 'Products'\r\n\tListProducts.Call()\r\nEndEvent";

			Assert.True(PatternEngine.ApplyPattern(instance, new ApplySettings()));
			PatternInstance saved = PatternInstance.Get(model, DashboardPattern.Id, new QualifiedName("MainMenu"));
			DashboardInstance read = new DashboardInstance(saved);
			Assert.Equal("Main menu", read.Title);
			Assert.Equal(new[] { "Customers", "Products" }, read.Items.Actions.Select(action => action.Name));
			Assert.Equal("Alerts", read.Notifications.Single().Name);
			Assert.Contains("ListProducts.Call()", saved.Parts.Get<EventsPart>().Source);
		}
	}
}
