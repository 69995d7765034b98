/*
 * After a set, copies the new value into the configuration under the property's name; reset has no
 * effect.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class JDKDirAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertiesHelper.SetConfigurationProperty(e.Name, e.Value);
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
