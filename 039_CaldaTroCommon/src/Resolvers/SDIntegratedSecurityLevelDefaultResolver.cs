/*
 * Forces SecurityLow for dashboards when their model's IntegratedSecurityLevel is SecurityHigh.
 * Every other object falls back to the base class's web component and design model rules.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class SDIntegratedSecurityLevelDefaultResolver : IntegratedSecurityLevelDefaultResolverFormVersion
	{
		public override bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject currentObject = ResolverHelper.GetObject(properties);

			if (currentObject != null && currentObject.Type == ObjClass.Dashboard &&
				currentObject.Model.GetPropertyValue<string>("IntegratedSecurityLevel") == "SecurityHigh")
			{
				value = "SecurityLow";
				return true;
			}

			return base.GetDefaultValue(properties, out value);
		}
	}
}
