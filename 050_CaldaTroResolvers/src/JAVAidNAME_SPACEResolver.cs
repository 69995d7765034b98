/*
 * Visibility-only resolver that hides its property when REMOTE_CALLS is "NEVER" and shows it for
 * any other mode. REMOTE_CALLS is its single dependency, and it has no default or value list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAidNAME_SPACEResolver: JAVAResourceResolverBase, IVisibleResolver
	{
		#region Methods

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
