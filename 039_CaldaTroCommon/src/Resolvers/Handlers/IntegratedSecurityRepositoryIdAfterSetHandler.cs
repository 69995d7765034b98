/*
 * Changing the repository id resets both the administrator and connection user names to their
 * defaults; a reset of the id does nothing.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityRepositoryIdAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("IntegratedSecurityAdministratorUserName");
			properties.ResetProperty("IntegratedSecurityConnectionUserName");
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
