/*
 * Both hooks are empty: setting or resetting the administrator password triggers no follow-up
 * changes.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class IntegratedSecurityAdministratorUserPswAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
