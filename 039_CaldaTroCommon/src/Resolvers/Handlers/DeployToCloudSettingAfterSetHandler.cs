/*
 * On every set or reset, fetches the model behind the bag and forces its cloud settings to be
 * validated again.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class DeployToCloudSettingAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			CloudHelper.ForceCloudSettingsValidation(model);
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			CloudHelper.ForceCloudSettingsValidation(model);
		}
	}
}
