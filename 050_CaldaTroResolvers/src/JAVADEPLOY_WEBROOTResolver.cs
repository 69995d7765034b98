/*
 * Visibility-only resolver that keeps its property hidden unless DEPLOY_CLOUD equals "Yes".
 * DEPLOY_CLOUD is its single dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVADEPLOY_WEBROOTResolver: JAVAResourceResolverBase, IVisibleResolver
	{
		#region Methods

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result, that is any DEPLOY_CLOUD value other than "Yes", hides the
			// property.
			if(0!=TypedCompare(propertyBag, "DEPLOY_CLOUD", "Yes"))
				return false;

			return true;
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
