/*
 * Controls only whether its property is visible. It is hidden for the REMOTE_CALLS values "NEVER",
 * "SUN_RMI", "HTTP_STATELESS", "HTTP_STATEFUL" and "DCOM". Any other value, such as "CORBA" or
 * "VBROKER", leaves it visible.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACORBA_SERVER_NAMEResolver: JAVAResourceResolverBase, IVisibleResolver
	{
		#region Methods

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The checks are independent, so their order does not change the result; hiding the
			// property for one more mode takes one more test here.
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "SUN_RMI"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "DCOM"))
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
