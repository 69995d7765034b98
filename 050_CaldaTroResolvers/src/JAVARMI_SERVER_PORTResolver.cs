/*
 * Gives its property the integer default 0 and shows it only for REMOTE_CALLS values missing from
 * its hidden list. Of the eight remote call values, only "SUN_RMI" and "REMOTING" are not tested,
 * so those two leave it visible.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVARMI_SERVER_PORTResolver: JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default is an int 0, unlike the string defaults the other resolvers here use.
			value = 0;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "CORBA"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL"))
				return false;
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "VBROKER"))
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
