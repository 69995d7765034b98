/*
 * Takes the default ControlRestrictedBy value straight from
 * ResolverHelper.GetAttControlParentValue, with no local fallback.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ControlRestrictedByDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			return ResolverHelper.GetAttControlParentValue(properties, "ControlRestrictedBy", out value);
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
