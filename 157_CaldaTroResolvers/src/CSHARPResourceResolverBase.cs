/*
 * Base for every resolver here, giving each one the same ResourceManager over
 * "CaldaTro.Resolvers.Resources".
 */
using CaldaTro.Common.Resolvers;
using System.Resources;
using Jalnora.Common.Properties; 
namespace CaldaTro.Resolvers 
{ 
	internal class CSHARPResourceResolverBase: ResolverBase, IResourceManagerResolver 
	{ 

		/// <summary>
		/// The field is static, so the first call from any subclass creates the manager and later
		/// calls reuse it.
		/// </summary>
		static ResourceManager m_ResourceManager = null; 

		#region IResourceManagerResolver Members 
		public ResourceManager GetResourceManager() 
		{ 
			if (m_ResourceManager == null) 
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly); 
			}
			return m_ResourceManager; 
		} 
		#endregion 
	} 
}
