/*
 * Makes the permission prefix apply only when an owner is found and four conditions hold: its
 * model enables integrated security, its security level is "SecurityHigh", the service is
 * available, and the service reports automatic permissions for the owner.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;


namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityPermissionPrefixApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag properties)
		{
            KBObject owner = null;
            // The bag must be a PropertyManager, because the direct cast throws otherwise.
            PropertyManager pm = (PropertyManager)properties;
            if (pm.Owner is KBObject)
            {
                owner = (KBObject)pm.Owner;
            }
            if (owner == null)
            {
                owner = KBObjectHelper.GetFromObject(properties);
            }
            // The conditions are evaluated left to right. IsIntegratedSecurityAvailable is checked
            // before BLServices.IntegratedSecurity is used.
            return (owner != null && owner.Model.GetPropertyValue<bool>("EnableIntegratedSecurity")) && owner.GetPropertyValue<string>("IntegratedSecurityLevel") == "SecurityHigh" && 
                   BLServices.IsIntegratedSecurityAvailable && BLServices.IntegratedSecurity.HasAutomaticPermissions(owner);
		}
		public string[] GetDependencies()
		{
			return new string[] { "IntegratedSecurityLevel" };
		}
	}
}
