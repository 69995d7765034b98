/*
 * Shows a property only when the bag holds a KBModel under Model whose design model has
 * EnableIntegratedSecurity set. Without a model the property is hidden.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members

		public virtual bool IsVisible(IPropertyBag properties)
		{
			KBModel environmentModel = properties.GetPropertyValue("Model") as KBModel;
			if (environmentModel != null)
			{
				// The flag is always read from the design model, never from the model itself.
				environmentModel = environmentModel.GetDesignModel();
				return environmentModel.GetPropertyValue<bool>(CaldaTro.Common.Properties.Model.EnableIntegratedSecurity);
			}
			else
				return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return new string[0];
		}
		#endregion
	}
}
