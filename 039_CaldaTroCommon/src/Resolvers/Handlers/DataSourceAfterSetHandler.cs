/*
 * Whether the property is set or reset, notifies the owning model that its data source changed. It
 * does this in a fixed order: first DataStoresPart, then the environment-dependent DBMS
 * properties, then cloud settings validation.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers.Handlers
{
	public class DataSourceAfterSetHandler : IAfterSetValueHandler
	{
		#region IAfterSetValueHandler Members
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			SetPropertyPart(properties, e);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			SetPropertyPart(properties, e);
		}
		#endregion

		private static void SetPropertyPart(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The direct cast requires the bag to be a PropertyManager. Owners that are not a
			// KBModel are ignored.
			KBModel kbModel = ((PropertyManager)properties).Owner as KBModel;
			if (kbModel != null)
			{
				kbModel.Parts.Get<DataStoresPart>().DataSourceChanged();
				CloudHelper.UpdateDBMSPropertiesEnvironmentDependant(kbModel);
				CloudHelper.ForceCloudSettingsValidation(kbModel);
			}
		}
	}
}
