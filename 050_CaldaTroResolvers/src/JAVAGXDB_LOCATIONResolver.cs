/*
 * Supplies "appserver" as the default for its property and hides the property whenever
 * REMOTE_CALLS is "NEVER". REMOTE_CALLS is its only dependency. This resolver defines no list of
 * allowed values.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAGXDB_LOCATIONResolver: JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "appserver";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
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
															"REMOTE_CALLS"
															};

		#endregion
	}
}
