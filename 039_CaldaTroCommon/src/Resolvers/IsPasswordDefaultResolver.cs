/*
 * Gives the default IsPassword from ResolverHelper.GetAttControlParentValue, falling back to
 * false, so it always returns true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class IsPasswordDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (ResolverHelper.GetAttControlParentValue(properties, "IsPassword", out value))
				return true;

			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
