/*
 * Describes a boolean flag that defaults to false and is always read-only and never visible, so it
 * cannot be edited through the property display. It counts as applicable only when DEPLOY_CLOUD
 * equals "Yes".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVADeployCloudSettingsChangedResolver : JAVAResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the bool false, not the "0" or "No" strings that the Yes/No resolvers
			// here use.
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(0==TypedCompare(propertyBag, "DEPLOY_CLOUD", "Yes"))
				return true;

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		#region Members

		private static string[] m_dependencies = 
											   new string[] { 
															"DEPLOY_CLOUD"
															};

		#endregion
	}
}
