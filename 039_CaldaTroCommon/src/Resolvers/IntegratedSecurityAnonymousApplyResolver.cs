/*
 * Makes the property apply only when an owner object is found, its model enables integrated
 * security, and the owner is a main object. The owner comes from the PropertyManager or, failing
 * that, from KBObjectHelper.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;


namespace CaldaTro.Common.Resolvers
{
    //This property only can be applied if IsMain is true.
	public class IntegratedSecurityAnonymousApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag properties)
		{
            KBObject owner = null;
            if (properties is PropertyManager)
            {
                owner = ((PropertyManager)properties).Owner as KBObject;
            }
            if (owner == null)
            {
                owner = KBObjectHelper.GetFromObject(properties);
            }
            // Short-circuit evaluation means a missing owner returns false before the model or
            // IsMain is read.
            return (owner != null && owner.Model.GetPropertyValue<bool>("EnableIntegratedSecurity")) && owner.GetPropertyValue<bool>("IsMain");
		}


		public string[] GetDependencies()
		{
			// The result is re-evaluated against the security level and IsMain.
			return new string[] { "IntegratedSecurityLevel", "IsMain" };
		}
	}
}
