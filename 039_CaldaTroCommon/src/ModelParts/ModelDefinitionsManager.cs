using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.ModelParts
{
	/// <summary>
	/// The catalogue of user interfaces, languages, data stores and generators, read once from
	/// Definitions/ModelDefinitions.xml. A generator joins a user interface and a language (by their
	/// Constant) and lists the data stores (Constants) it can use.
	/// </summary>
	public static class ModelDefinitionsManager
	{
		const string FileName = "ModelDefinitions.xml";

		static readonly object s_Lock = new object();
		static ModelDefinitions s_Definitions;

		static ModelDefinitions Definitions
		{
			get
			{
				lock (s_Lock)
				{
					if (s_Definitions == null)
					{
						using (FileStream stream = File.OpenRead(Path.Combine(PathHelper.DefinitionsPath, FileName)))
							s_Definitions = (ModelDefinitions)new XmlSerializer(typeof(ModelDefinitions)).Deserialize(stream);
					}
					return s_Definitions;
				}
			}
		}

		static IEnumerable<T> All<T>(T[] items)
		{
			return items ?? new T[0];
		}

		static T ByName<T>(T[] items, string name) where T : ModelSelectorDefinition
		{
			return All(items).FirstOrDefault(d => string.Equals(d.Constant, name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(d.FriendlyName, name, StringComparison.OrdinalIgnoreCase));
		}

		#region user interfaces

		public static IEnumerable<UserInterfaceDefinition> GetUserInterfaces()
		{
			return All(Definitions.UserInterfaces);
		}

		public static UserInterfaceDefinition GetUserInterfaceDefinition(int identifier)
		{
			return GetUserInterfaces().FirstOrDefault(d => d.Identifier == identifier);
		}

		public static UserInterfaceDefinition GetUserInterfaceFromName(string name)
		{
			return ByName(Definitions.UserInterfaces, name);
		}

		public static UserInterfaceDefinition GetUserInterfaceFor(GeneratorDefinition generator)
		{
			return generator == null ? null : GetUserInterfaceFromName(generator.UserInterface);
		}

		#endregion

		#region languages

		public static LanguageDefinition GetLanguageDefinition(int identifier)
		{
			return All(Definitions.Languages).FirstOrDefault(d => d.Identifier == identifier);
		}

		public static LanguageDefinition GetLanguageFromName(string name)
		{
			return ByName(Definitions.Languages, name);
		}

		public static LanguageDefinition GetLanguageFor(GeneratorDefinition generator)
		{
			return generator == null ? null : GetLanguageFromName(generator.Language);
		}

		/// <summary>
		/// The languages that some generator offers for the user interface.
		/// </summary>
		public static IEnumerable<LanguageDefinition> GetLanguagesFor(UserInterfaceDefinition userInterface)
		{
			return All(Definitions.Languages).Where(lang => GetGeneratorFor(userInterface, lang).Any());
		}

		#endregion

		#region data stores

		/// <summary>
		/// Every data store, or (all false) only those some generator can use.
		/// </summary>
		public static IEnumerable<DataStoreDefinition> GetDataStores(bool all)
		{
			IEnumerable<DataStoreDefinition> stores = All(Definitions.DataStores);
			if (all)
				return stores;
			return stores.Where(ds => GetGenerators(true).Any(gen => Uses(gen, ds)));
		}

		public static DataStoreDefinition GetDataStoreDefinition(int identifier)
		{
			return All(Definitions.DataStores).FirstOrDefault(d => d.Identifier == identifier);
		}

		public static DataStoreDefinition GetDataStoreFromName(string name)
		{
			return ByName(Definitions.DataStores, name);
		}

		/// <summary>
		/// The data stores that the generators of the user interface and language can use, each once.
		/// </summary>
		public static IEnumerable<DataStoreDefinition> GetDataStoresFor(UserInterfaceDefinition userInterface, LanguageDefinition language)
		{
			List<GeneratorDefinition> generators = GetGeneratorFor(userInterface, language).ToList();
			return All(Definitions.DataStores).Where(ds => generators.Any(gen => Uses(gen, ds)));
		}

		static bool Uses(GeneratorDefinition generator, DataStoreDefinition dataStore)
		{
			return generator.DataStores != null && generator.DataStores.Any(c => string.Equals(c, dataStore.Constant, StringComparison.OrdinalIgnoreCase));
		}

		#endregion

		#region generators

		/// <summary>
		/// Every generator, or (all false) only those with a language, which are the ones a model
		/// can choose.
		/// </summary>
		public static IEnumerable<GeneratorDefinition> GetGenerators(bool all)
		{
			IEnumerable<GeneratorDefinition> generators = All(Definitions.Generators);
			return all ? generators : generators.Where(gen => GetLanguageFor(gen) != null);
		}

		public static GeneratorDefinition GetGeneratorDefinition(int identifier)
		{
			return All(Definitions.Generators).FirstOrDefault(d => d.Identifier == identifier);
		}

		public static GeneratorDefinition GetGeneratorFromName(string name)
		{
			return ByName(Definitions.Generators, name);
		}

		public static IEnumerable<GeneratorDefinition> GetGeneratorFor(UserInterfaceDefinition userInterface, LanguageDefinition language)
		{
			if (userInterface == null || language == null)
				return Enumerable.Empty<GeneratorDefinition>();
			return All(Definitions.Generators).Where(gen =>
				string.Equals(gen.UserInterface, userInterface.Constant, StringComparison.OrdinalIgnoreCase) &&
				string.Equals(gen.Language, language.Constant, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The generator of the user interface and language that can use the data store, or null.
		/// </summary>
		public static GeneratorDefinition GetGeneratorFor(UserInterfaceDefinition userInterface, LanguageDefinition language, DataStoreDefinition dataStore)
		{
			if (dataStore == null)
				return null;
			return GetGeneratorFor(userInterface, language).FirstOrDefault(gen => Uses(gen, dataStore));
		}

		public static bool ExistGenerator(UserInterfaceDefinition userInterface, LanguageDefinition language)
		{
			return GetGeneratorFor(userInterface, language).Any();
		}

		#endregion
	}
}
