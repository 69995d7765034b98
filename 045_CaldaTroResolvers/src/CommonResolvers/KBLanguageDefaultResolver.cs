/*
 * Gives the bag's own IDELanguage when it holds a LanguageReference, else the IDELanguage of the
 * model's knowledge base. It returns false, leaving value null, when neither holds one, and
 * reports no dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Translations and imported help default to the knowledge base's language (its IDELanguage).
	/// </summary>
	public class KBLanguageDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = properties.GetPropertyValue("IDELanguage") as LanguageReference;
			if (value == null)
			{
				KBModel model = ResolverHelper.GetModel(properties);
				if (model != null && model.KB != null)
					value = model.KB.Properties.GetPropertyValue("IDELanguage") as LanguageReference;
			}
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
