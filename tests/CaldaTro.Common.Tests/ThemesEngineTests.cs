using System.Globalization;
using System.Xml;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Objects.Themes.Engine;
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
				XmlNodeList classes = doc.SelectNodes("ThemesEngine/PredefinedThemeStyles/ThemeStyle[@Type='GxClass']");
				Assert.NotEmpty(classes);
				Assert.Same(doc, ThemesEngineInfo.GetEngineInfoDocument(resource));
			}
		}

		[Fact]
		public void AnRgbaColorWithAlphaOneIsOpaque()
		{
			ColorType2 color = (ColorType2)new ColorType2Converter().ConvertFrom(null, CultureInfo.InvariantCulture, "rgba(255,0,0,1)");

			Assert.Equal(255, color.Color.A);
			Assert.Equal(255, color.Color.R);
		}
	}
}
