/*
 * Setting the value does nothing. Resetting it also resets ControlTypeCompatibility, so that
 * property returns to its default as well.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class ControlTypeAfterSetValueHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("ControlTypeCompatibility");
		}
	}
}
