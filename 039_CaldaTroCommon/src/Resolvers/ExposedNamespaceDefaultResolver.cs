/*
 * Gives the default exposed namespace as the design model's ExternalNamespace. A null
 * ExternalNamespace still returns true. Only a missing model returns false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class ExposedNamespaceDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				value = model.GetDesignModel().GetPropertyValue<string>("ExternalNamespace");
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
