/*
 * Shows the deploy-to-cloud property only when GX_ENVIRONMENT_PROP holds an environment marked as
 * default. A missing environment hides it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class DeployToCloudVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			GxEnvironment environment = properties.GetPropertyValue<GxEnvironment>("GX_ENVIRONMENT_PROP");
			return (environment != null && environment.IsDefault);
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
