/*
 * Invalid when GX_ENVIRONMENT_PROP holds no environment. Otherwise exactly "Yes" is valid only for
 * the default environment, and any other value is valid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class DeployToCloudValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			GxEnvironment environment = propertyBag.GetPropertyValue<GxEnvironment>("GX_ENVIRONMENT_PROP");
			return (environment != null && (!DeployToCloudTrue(value) || environment.IsDefault));
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// The comparison is case-sensitive, so "yes" is not treated as true.
		/// </summary>
		private static bool DeployToCloudTrue(object value)
		{
			return (value as string) == "Yes";
		}
	}
}
