/*
 * Accepts only a string that passes Entity.ValidateStandardName; null and non-string values are
 * rejected. The bag is never consulted.
 */
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityPermissionPrefixValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return value is string && Entity.ValidateStandardName(value as string);
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
