/*
 * Derives the generated language for a reorganization from the environment named by the
 * ReorgEnvironment reference. That environment's generator number is mapped to a generator
 * definition, then to its language. A missing reference or model gives no default.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Resolvers
{
	public class ReorgGeneratedLanguageDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			GxEnvironmentReference envRef = properties.GetPropertyValue<GxEnvironmentReference>("ReorgEnvironment");
			if (envRef == null)
				return false;
			KBModel model = ResolverHelper.GetModel(properties);
			if (model == null)
				return false;

			EnvironmentsPart envPart = model.Parts[typeof(EnvironmentsPart).GUID] as EnvironmentsPart;
			GxEnvironment environment = envPart.GetEnvironment(envRef.Id);
			// When the referenced id is absent from the model's environments part, the bag's own
			// GeneratedLanguage value is returned and counted as found.
			if (environment == null)
			{
				value = properties.GetPropertyValue("GeneratedLanguage");
				return true;
			}

			GeneratedLanguage lang = new GeneratedLanguage();
			lang.Definition = ModelDefinitionsManager.GetLanguageFor(ModelDefinitionsManager.GetGeneratorDefinition(environment.Generator));
			value = lang;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
