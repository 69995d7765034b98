using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The IDE shows the language of the design model's culture (its Language setting, an ISO language
	/// code), the language whose ISOLangCode it is.
	/// </summary>
	public class IdeLanguageDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBModel model = ResolverHelper.GetModel(properties);
			KBModel designModel = model != null ? model.GetDesignModel() : null;
			if (designModel == null)
				return false;
			string culture = designModel.GetPropertyValue<string>("Language");
			foreach (CaldaTro.Common.Objects.Language language in CaldaTro.Common.Objects.Language.GetAll(designModel))
			{
				if (string.Equals(language.GetPropertyValue<string>("ISOLangCode"), culture, System.StringComparison.OrdinalIgnoreCase))
				{
					value = new LanguageReference(language.Key, language.Name);
					return true;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
