/*
 * Builds the user interface type for a reorganization from the environment named by
 * ReorgEnvironment. Its generator number is mapped through the generator definition to a user
 * interface definition.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Resolvers
{
	public class ReorgUserInterfaceDefaultResolver : IDefaultResolver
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

			// Unlike the generated-language resolver, an id absent from the environments part
			// gives no default rather than a fallback value.
			EnvironmentsPart envPart = model.Parts[typeof(EnvironmentsPart).GUID] as EnvironmentsPart;
			GxEnvironment environment = envPart.GetEnvironment(envRef.Id);
			if (environment == null)
				return false;

			UserInterfaceType ui = new UserInterfaceType();
			ui.Definition = ModelDefinitionsManager.GetUserInterfaceFor(ModelDefinitionsManager.GetGeneratorDefinition(environment.Generator));
			value = ui;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}        
	}
}
