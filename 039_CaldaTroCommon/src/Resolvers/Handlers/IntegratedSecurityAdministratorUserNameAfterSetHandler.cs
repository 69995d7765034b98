/*
 * Changing the administrator user name resets the administrator password, so a password set for
 * the previous user is not kept; resets do nothing.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityAdministratorUserNameAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("IntegratedSecurityAdministratorUserPassword");
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
