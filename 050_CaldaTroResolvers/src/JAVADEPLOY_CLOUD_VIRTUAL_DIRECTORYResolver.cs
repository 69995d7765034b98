/*
 * Shows its property only when DEPLOY_CLOUD compares equal to "Yes", so the DEPLOY_CLOUD default
 * of "No" keeps it hidden.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVADEPLOY_CLOUD_VIRTUAL_DIRECTORYResolver: JAVAResourceResolverBase, IVisibleResolver
	{
		#region Methods

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The != test means any non-matching value, not only "No", hides the property.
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
