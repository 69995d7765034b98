/*
 * When an object's name is set and its IntegratedSecurityPermissionPrefix is defined, applicable
 * and still at its default, the prefix is set explicitly to the old name. The prefix then holds
 * the name the object had before the change instead of staying at its default.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class ObjectNameAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			KBObject kBObject = null;
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null && propertyManager.Owner is KBObject)
			{
				kBObject = (KBObject)propertyManager.Owner;
			}
			if (kBObject != null && propertyManager.ContainsDefinition("IntegratedSecurityPermissionPrefix") && propertyManager.GetPropertyDescriptor("IntegratedSecurityPermissionPrefix").IsApplicable && kBObject.IsPropertyDefault("IntegratedSecurityPermissionPrefix"))
			{
				kBObject.SetPropertyValue("IntegratedSecurityPermissionPrefix", e.OldValue);
			}
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
