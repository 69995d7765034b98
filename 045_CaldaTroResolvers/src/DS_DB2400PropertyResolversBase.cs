/*
 * Supplies resolvers for datastore properties: a base class that lazily builds one shared
 * ResourceManager, and a HelpKeyword resolver that supplies a fixed default of 25, keeps the
 * property hidden and reports no dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using Jalnora.Common;

using System.Resources;
using System.Reflection; 

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This base class gives its resolvers access to the resource set named
	/// "CaldaTro.Resolvers.Resources".
	/// </summary>
	class DS_DB2400ResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		#region Private fields
		/// <summary>
		/// Static, so the first call from any subclass creates it, and every resolver reuses that
		/// instance afterwards.
		/// </summary>
		static private ResourceManager m_ResourceManager;
		#endregion

		#region IResourceManagerResolver Members
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{ 
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly); 
			}
			return m_ResourceManager;
		}
		#endregion
	}
	//*** Resolver IDefaultResolver
	internal sealed class DS_DB2400HelpKeywordResolver : DS_DB2400ResourceResolverBase ,IDefaultResolver, IVisibleResolver
	{
	#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returns true together with the int 25, boxed into value.
			value = 25;
			return true;
		}
	#endregion

	#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
	#endregion

		public string[] GetDependencies() {
			return null;
		}
	}
}
