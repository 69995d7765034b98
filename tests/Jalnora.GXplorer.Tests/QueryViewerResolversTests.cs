using System.IO;
using System.Xml.Serialization;
using CaldaTro.Common.Services;
using Jalnora.Common.Properties;
using Xunit;

namespace Jalnora.GXplorer.Tests
{
	/// <summary>
	/// The query viewer control's resolvers (065), found as the user controls' manager finds them: through the
	/// ResolverFactory that the control's .control file names.
	/// </summary>
	public class QueryViewerResolversTests
	{
		const string ControlFile =
			"<ControlDefinition>" +
			"<Name>QueryViewer</Name>" +
			"<ResolverFactory>Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers.QueryViewerResolverFactory, Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers</ResolverFactory>" +
			"</ControlDefinition>";

		[Fact]
		public void TheControlFilesResolverFactoryIsLoadedByNameAndAnswersTheViewersDefaults()
		{
			ControlDefinition definition = (ControlDefinition)new XmlSerializer(typeof(ControlDefinition)).Deserialize(new StringReader(ControlFile));

			IResolverFactory factory = definition.ResolverFactoryInstance;

			Assert.NotNull(factory);
			object type;
			Assert.True(factory.GetDefaultResolver("Type").GetDefaultValue(new Bag(), out type));
			Assert.Equal("Default", type);
			Assert.Null(factory.GetDefaultResolver("NoSuchProperty"));
		}
	}
}
