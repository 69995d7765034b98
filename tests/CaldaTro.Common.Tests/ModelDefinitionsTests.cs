/*
 * Looks up the generator catalogue by name and checks how a generator is chosen from a user
 * interface, a language and a data store. Every lookup goes through the static
 * ModelDefinitionsManager.
 */
using System.Linq;
using CaldaTro.Common.ModelParts;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// The generator catalogue read from Definitions/ModelDefinitions.xml beside the program.
	/// </summary>
	public class ModelDefinitionsTests
	{
		[Fact]
		public void AGeneratorIsChosenByUserInterfaceLanguageAndDataStore()
		{
			UserInterfaceDefinition web = ModelDefinitionsManager.GetUserInterfaceFromName("Web");
			LanguageDefinition java = ModelDefinitionsManager.GetLanguageFromName("Java");

			GeneratorDefinition generator = ModelDefinitionsManager.GetGeneratorFor(web, java, ModelDefinitionsManager.GetDataStoreFromName("PostgreSQL"));

			Assert.Equal(12, generator.Identifier);
			// The language found for the chosen generator is the same instance that was passed in,
			// so the definitions are shared objects.
			Assert.Same(java, ModelDefinitionsManager.GetLanguageFor(generator));
			// A combination that has no generator gives null instead of throwing.
			Assert.Null(ModelDefinitionsManager.GetGeneratorFor(web, java, ModelDefinitionsManager.GetDataStoreFromName("SQLite")));
			Assert.Contains(ModelDefinitionsManager.GetDataStoresFor(web, java), ds => ds.Constant == "DB2400");
		}
	}
}
