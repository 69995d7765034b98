/*
 * Obsolete theme-class editor for dashboard attributes. Base classes come from
 * DashboardReferenceHelper, and the theme comes from the WorkWithDevices pattern settings of the
 * instance's model. GetSDTheme scans the children of /Config/Platforms and returns the theme of
 * the first platform whose OS and Size are both All. Failing that, it returns the first platform
 * that has any theme, and null when the Platforms element is absent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.Dashboard.Custom
{
	[Obsolete("Use the built-in theme-class type for element attributes that reference a theme class")]
	public class ThemeClassDashboardTypeEditor : ThemeClassTypeEditor
	{
		public override IEnumerable<string> GetBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			yield return DashboardReferenceHelper.GetBaseClass(element, attribute);
		}

		public override Theme GetTheme(PatternInstanceElement element)
		{
			return GetSDTheme(element.Instance.Model);
		}

		public static Theme GetSDTheme(KBModel model)
		{
			PatternDefinition patternDefinition = PatternEngine.GetPatternDefinition(ObjClass.WorkWithDevices);
			PatternSettings patternSettings = PatternSettings.Get(model, patternDefinition);
			PatternInstanceElement patternInstanceElement = ((PatternBasePart)patternSettings.PatternPart).SelectSingleElement("/Config/Platforms");
			if (patternInstanceElement != null)
			{
				Theme allOs = null;

				// Example: children with themes A (OS Android, Size Small) and then B (OS All,
				// Size All) return B at once; with only A present, the loop ends and A is
				// returned.
				foreach (PatternInstanceElement element in patternInstanceElement.Children)
				{
					Theme theme = element.Attributes.GetPropertyValue<Theme>(PLATFORM_THEME);
					if (theme != null)
					{
						string os = element.Attributes.GetPropertyValue<string>(PLATFORM_OS);
						string size = element.Attributes.GetPropertyValue<string>(PLATFORM_SIZE);
						if (PLATFORM_OS_ALL.Equals(os) && PLATFORM_SIZE_ALL.Equals(size))
						{
							allOs = theme;
							return theme;
						}
						else if (allOs == null)
						{
							// Only the first themed child is kept as the fallback, and later
							// non-All platforms never replace it.
							allOs = theme;
						}
					}
				}

				return allOs;
			}
			return null; // if platforms part does not exists we can't get SD theme
		}

		private const string PLATFORM_THEME = "Theme";
		private const string PLATFORM_OS = "OS";
		private const string PLATFORM_SIZE = "Size";
		private const string PLATFORM_OS_ALL = "All";
		private const string PLATFORM_SIZE_ALL = "All";
	}
}
