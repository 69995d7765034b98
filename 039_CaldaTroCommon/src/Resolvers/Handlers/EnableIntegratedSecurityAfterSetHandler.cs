/*
 * When integrated security is switched on, asks the integrated-security service to define its API
 * for the model's environment, and switches the property back off if that fails.
 */
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class EnableIntegratedSecurityAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (!(bool)e.Value)
			{
				return;
			}
			// Helper wrappers and virtual models are skipped, so the API is defined only for a
			// real model.
			if (e.Sender is ModelAsKBObjectHelper || (e.Sender is KBModel && ((KBModel)e.Sender).IsVirtual))
			{
				return;
			}
			PropertyManager propertyManager = (PropertyManager)properties;
			KBModel kBModel = (KBModel)propertyManager.Owner;
			bool flag = BLServices.IntegratedSecurity.DefineAPI(kBModel.Environment, false);
			if (!flag)
			{
				properties.SetPropertyValue("EnableIntegratedSecurity", false);
			}
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
