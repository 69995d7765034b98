/*
 * Maps pattern instance elements to the base theme class that their theme-class attributes must
 * derive from. GetThemeClassBaseClasses yields the single result of GetBaseClass, which
 * ThemeClassDashboardTypeEditor also calls.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.Dashboard.Custom
{
	class DashboardReferenceHelper : PatternReferenceHelper
	{
		private static class BaseClass
		{
			public const string Dashboard = "Dashboard";
			public const string DashboardOption = "DashboardOption";
			public const string ApplicationBars = "ApplicationBars";
		}

		public override IEnumerable<string> GetThemeClassBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			yield return GetBaseClass(element, attribute);
		}

		/// <summary>
		/// Dashboard elements get ApplicationBars only for the applicationBarsClass attribute and
		/// Dashboard otherwise. Action and Link get DashboardOption, and any other type gives null,
		/// which the callers still yield as their one base class.
		/// </summary>
		internal static string GetBaseClass(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			switch (element.Type)
			{
				case "Dashboard":
					if (attribute.Name == "applicationBarsClass")
						return BaseClass.ApplicationBars;
					return BaseClass.Dashboard;
				case "Action":
				case "Link":
					return BaseClass.DashboardOption;
				default: return null;
			}
		}
	}
}
