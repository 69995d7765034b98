/*
 * Changing the connection user name resets the connection password, so a password set for the
 * previous user is not kept.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityConnectionUserNameAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("IntegratedSecurityConnectionUserPassword");
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
