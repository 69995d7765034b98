/*
 * An object's integrated security client property applies only when four checks pass. The object
 * must exist and the integrated security service must be available. The object's model must enable
 * integrated security, and the service must have the object's type registered.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityApplicationClientApplyResolver : IApplyResolver
	{
	    public bool IsApplicable(IPropertyBag properties)
		{
			KBObject currentObject = ResolverHelper.GetObject(properties);
			return (currentObject != null && BLServices.IsIntegratedSecurityAvailable
				&& currentObject.Model.GetPropertyValue<bool>("EnableIntegratedSecurity")
				&& BLServices.IntegratedSecurity.IsObjectTypeRegistered(currentObject));
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
