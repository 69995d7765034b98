/*
 * Chooses a default generator from the model's GeneratedLanguage, UserInterface and DataSource
 * properties. Both the language and the user interface must be set.
 */
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class GeneratorDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object objGeneratedLanguage = PropertyAccessor.GetValue(properties, "GeneratedLanguage");
			object objWebPlatform = PropertyAccessor.GetValue(properties, "UserInterface");
			object objDataSource = PropertyAccessor.GetValue(properties, "DataSource");

			if (objGeneratedLanguage != null && objWebPlatform != null)
			{
				LanguageDefinition lang = ((GeneratedLanguage)objGeneratedLanguage).Definition;
				UserInterfaceDefinition webPlatform = ((UserInterfaceType)objWebPlatform).Definition;
				GeneratorDefinition generator = null;
				// The most specific lookup, by platform, language and data store engine, is tried
				// first, and only when a DataSource is set.
				if (objDataSource != null)
				{
					DataStoreDefinition engine = ((DbmsCustomType)objDataSource).Definition;
					generator = ModelDefinitionsManager.GetGeneratorFor(webPlatform,
						lang, engine);
				}

				// If there is no data source, or the specific lookup found nothing, the first
				// generator for the platform and language is used.
				if (generator == null)
					generator = ModelDefinitionsManager.GetGeneratorFor(webPlatform, lang).FirstOf();

				if (generator != null)
				{
					GeneratorCustomType gct = new GeneratorCustomType();
					gct.Definition = generator;
					value = gct;
					return true;
				}
			}

			// A value is still set on failure, but returning false tells the caller it is not a
			// resolved default.
			value = (int)GeneratorDefinitions.Default;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
