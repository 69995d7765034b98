using System.Xml;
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
	}
}
