/*
 * Accepts a GeneratedLanguage only if the bag's UserInterface is set and
 * ModelDefinitionsManager.ExistGenerator reports a generator for that interface and language. A
 * non-language value or missing interface fails; debug builds also assert on the wrong value type.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class GeneratedLanguageValidResolver: IValidResolver
	{
		readonly string[] m_Dependencies = new string[] { "UserInterface" };
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			System.Diagnostics.Debug.Assert(value is GeneratedLanguage);
			if (!(value is GeneratedLanguage))
				return false;

			UserInterfaceType ui = propertyBag.GetPropertyValue<UserInterfaceType>("UserInterface");
			if (ui==null)
				return false;

			return ModelDefinitionsManager.ExistGenerator(ui.Definition, ((GeneratedLanguage)value).Definition);					
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
