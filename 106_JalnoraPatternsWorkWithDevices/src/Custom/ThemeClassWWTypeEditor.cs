/*
 * Finds a theme for a pattern element in the pattern settings' platform list, trying looser
 * matches in turn. GetThemeForElement passes predicates in priority order to GetThemeForPlatform,
 * which queries a Platform entry and returns its Theme, or null so the next fallback runs.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.ObjectModel;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class ThemeClassWWTypeEditor
	{
		public static Theme GetThemeForElement(PatternInstanceElement element)
		{
			PatternSettings patternSettings = PatternSettings.Get(element.Instance.Model, WorkWithDevicesPattern.Definition);
			PatternInstanceElement patternInstanceElement = ((PatternBasePart)patternSettings.PatternPart).SelectSingleElement("/Config/Platforms");
			if (patternInstanceElement != null)
			{
				PatternInstanceElement layoutElement = LayoutReferenceHelper.GetLayoutElement(element);
				// Needs a layout element; without one, theme stays null and the OS match runs.
				Theme theme = (layoutElement == null) ? null : GetThemeForPlatform(patternInstanceElement, "[@{0}='{1}']", new object[2]
				{
					"Name",
					layoutElement.Attributes.GetPropertyValue<string>("Platform")
				});
				if (theme == null)
				{
					// Matches the main platform OS, or All when there is none, with an empty
					// BoundsName.
					theme = GetThemeForPlatform(patternInstanceElement, "[@{0}='{1}' and @{2}='{3}']", new object[4]
					{
						"OS",
						LayoutReferenceHelper.GetMainPlatformOS(element) ?? "All",
						"BoundsName",
						string.Empty
					});
					if (theme == null)
					{
						// Last resort: the first platform with a non-empty Theme.
						theme = GetThemeForPlatform(patternInstanceElement, "[@{0}!='']", new object[1]
						{
							"Theme"
						});
					}
				}
				return theme;
			}
			return null;
		}

		private static Theme GetThemeForPlatform(PatternInstanceElement platforms, string format, params object[] args)
		{
			// For example, "[@{0}='{1}']" with "Name" and "P1" selects "Platform[@Name='P1']".
			PatternInstanceElement patternInstanceElement = platforms.SelectSingleElement("Platform" + string.Format(format, args));
			if (patternInstanceElement != null)
			{
				Theme propertyValue = patternInstanceElement.Attributes.GetPropertyValue<Theme>("Theme");
				if (propertyValue != null)
				{
					return propertyValue;
				}
			}
			return null;
		}
	}
}
