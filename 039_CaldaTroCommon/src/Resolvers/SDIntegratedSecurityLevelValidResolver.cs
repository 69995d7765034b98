/*
 * Rejects the SecurityHigh level only for dashboard objects. Any other value, any other object
 * type, or a bag with no object is valid.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class SDIntegratedSecurityLevelValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag properties, object value)
		{
			Jalnora.Architecture.Common.Objects.KBObject obj = ResolverHelper.GetObject(properties);
			return (obj==null || obj.Type!=ObjClass.Dashboard || (string)value != "SecurityHigh");
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
