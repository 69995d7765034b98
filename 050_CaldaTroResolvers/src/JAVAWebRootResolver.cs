using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAWebRootResolver: JAVAResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is only a scheme prefix, not a complete address.
			value = "http://";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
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
