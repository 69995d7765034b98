using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A language inherits the settings it does not set from its parent language (ParentLanguage).
	/// </summary>
	public class LanguageParentResolver : IParentResolver
	{
		public object GetParent(IPropertyBag properties, string propNameFor)
		{
			if (propNameFor == "ParentLanguage")
				return null;
			string parentName = properties.GetPropertyValue<string>("ParentLanguage");
			KBModel model = ResolverHelper.GetModel(properties);
			if (string.IsNullOrEmpty(parentName) || model == null)
				return null;
			return CaldaTro.Common.Objects.Language.Get(model.GetDesignModel(), parentName);
		}
	}
}
