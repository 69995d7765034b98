using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A model other than the design model takes its master page from the design model.
	/// </summary>
	public class DefaultMasterPageDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			PropertyManager propertyManager = properties as PropertyManager;
			KBModel model = propertyManager != null ? propertyManager.PropertiesObject as KBModel : ResolverHelper.GetModel(properties);
			KBModel designModel = model != null ? model.GetDesignModel() : null;
			if (designModel == null || object.ReferenceEquals(model, designModel))
				return false;
			value = designModel.GetPropertyValue("idMASTER_PAGE");
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
