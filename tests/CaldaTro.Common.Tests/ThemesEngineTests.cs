/*
 * Checks three parts of the themes engine: the embedded engine info documents, the colour
 * converter and the margin shorthand. A second GetEngineInfoDocument call with the same resource
 * name must return the very same XmlDocument. Callers therefore share one cached instance.
 */
using System.Globalization;
using System.Xml;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Objects.Themes.Engine;
using Jalnora.Common.Properties;
using Xunit;

namespace CaldaTro.Common.Tests
{
	public class ThemesEngineTests
	{
		[Fact]
		public void EngineInfoListsThePredefinedClassesOfWebAndSmartDeviceThemes()
		{
			foreach (string resource in new[] { "CaldaTro.Common.Objects.Themes.Engine.EngineInfo.xml", "CaldaTro.Common.Objects.Themes.Engine.EngineInfo_SD.xml" })
			{
				XmlDocument doc = ThemesEngineInfo.GetEngineInfoDocument(resource);
				// Predefined classes are the ThemeStyle entries whose Type is GxClass, and both
				// the web and the smart device resources must list some.
				XmlNodeList classes = doc.SelectNodes("ThemesEngine/PredefinedThemeStyles/ThemeStyle[@Type='GxClass']");
				Assert.NotEmpty(classes);
				Assert.Same(doc, ThemesEngineInfo.GetEngineInfoDocument(resource));
			}
		}

		[Fact]
		public void AnRgbaColorWithAlphaOneIsOpaque()
		{
			// In CSS rgba an alpha of 1 means full opacity, which maps to A = 255.
			ColorType2 color = (ColorType2)new ColorType2Converter().ConvertFrom(null, CultureInfo.InvariantCulture, "rgba(255,0,0,1)");

			Assert.Equal(255, color.Color.A);
			Assert.Equal(255, color.Color.R);
		}

		[Fact]
		public void AMarginCollapsesToOneValueOnlyWhenAllFourSidesAreEqual()
		{
			PropDefinitionCollection definitions = new PropDefinitionCollection();
			foreach (string side in new[] { "margin_top", "margin_right", "margin_bottom", "margin_left" })
				definitions.Add(new PropDefinition(side, typeof(string)));
			PropertiesObject style = new PropertiesObject(definitions);
			style.SetPropertyValue("margin_right", "5px");
			style.SetPropertyValue("margin_bottom", "5px");
			style.SetPropertyValue("margin_left", "5px");

			// With margin_top unset, its slot prints as _. Values are written top, right, bottom,
			// left, each followed by a space.
			Assert.Equal("_ 5px 5px 5px ", new MultipleMarginType(style).Serialize());
			style.SetPropertyValue("margin_top", "5px");
			// Once all four sides are equal, the shorthand collapses to the single value.
			Assert.Equal("5px", new MultipleMarginType(style).Serialize());
		}
	}
}
