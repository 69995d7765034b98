using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// The parameters of an instance import (InstanceImport.ImportFiles): the module the imported instances go to
	/// (ImportModule, the model's root module until set) and the ones the pattern's import helper asks for.
	/// </summary>
	public class ImportParameters : PropertiesObject
	{
		private const string ImportModule = "ImportModule";

		public ImportParameters(KBModel model, PropDefinitionCollection helperParameters)
			: base(Definitions(helperParameters))
		{
			SetPropertyValue(ImportModule, new KBObjectReference(model.RootModule));
		}

		private static PropDefinitionCollection Definitions(PropDefinitionCollection helperParameters)
		{
			PropDefinitionCollection definitions = new PropDefinitionCollection();
			definitions.Add(new PropDefinition(ImportModule, typeof(KBObjectReference)));
			if (helperParameters != null)
				definitions.AddRange(helperParameters);
			return definitions;
		}
	}
}
