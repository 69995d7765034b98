using System.Linq;
using Jalnora.Packages.Definition;
using Xunit;

namespace Jalnora.Packages.Tests
{
	/// <summary>
	/// The full-text search package's declaration, which the IDE's start reads for its services and menus.
	/// </summary>
	public class FullTextSearchTests
	{
		[Fact]
		public void ThePackageDeclaresItsServicesTheViewMenuAndTheSearchToolbar()
		{
			Package declarations = new Jalnora.Packages.FullTextSearch.Package().GetPackageDeclarations();

			Assert.Equal(new[] { "Search", "Index" }, declarations.Services.Service.Select(s => s.name).ToArray());
			Menu main = declarations.Menus.Single(m => m.type == MenuType.Mainmenu);
			Popup view = (Popup)main.Items.Single();
			Assert.Equal("View", view.name);
			Assert.Equal("Indexer Monitor", ((Command)view.Items.Single()).refid);
			Menu toolbar = declarations.Menus.Single(m => m.type == MenuType.Toolbar);
			Assert.Equal(new[] { "SearchTarget", "Search" }, toolbar.Items.Cast<Command>().Select(c => c.refid).ToArray());
			Assert.Equal(CommandDefinitionType.List, declarations.Commands.Single(c => c.id == "SearchTarget").type);
		}
	}
}
