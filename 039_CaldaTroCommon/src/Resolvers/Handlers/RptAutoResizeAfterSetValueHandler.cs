/*
 * Keeps RPT_WIDTH and RPT_HEIGHT in step with the auto-resize flag. Turning it on resets both so
 * they return to their defaults. Turning it off writes their current values back explicitly. A
 * reset of the flag is handled like turning it on.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class RptAutoResizeAfterSetValueHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members
		private void SetFixedValue(IPropertyBag properties, string propName)
		{
			// The value read here may be a resolved default. Setting it stores that value
			// explicitly.
			object x = properties.GetPropertyValue(propName);
			properties.SetPropertyValue(propName, x);
		}

		private void OnAutoresizeValueChanged(IPropertyBag properties, bool newValue)
		{
			if (newValue)
			{
				properties.ResetProperty("RPT_WIDTH");
				properties.ResetProperty("RPT_HEIGHT");
			}
			else
			{
				SetFixedValue(properties, "RPT_WIDTH");
				SetFixedValue(properties, "RPT_HEIGHT");
			}
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The direct cast requires the new value to be a bool.
			bool newValue = (bool)e.Value;
			OnAutoresizeValueChanged(properties, newValue);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnAutoresizeValueChanged(properties, true);
		}
		#endregion
	}
}
