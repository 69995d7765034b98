/*
 * Holds the resolvers for two HTMLTBLRCELL properties, plus their common base class, which
 * supplies a lazily created, statically cached ResourceManager. idIsSDControl and
 * IsAbstractLayoutControl are handled identically. Each reports a default of false, is always
 * read-only, is never visible and declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class HTMLTBLRCELLResourceResolverBase : ResolverBase, IResourceManagerResolver 
	{
		/// <summary>
		/// Static, so once the first GetResourceManager call has created it, one manager is shared
		/// by every resolver derived from this base.
		/// </summary>
		private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
			if (m_ResourceManager == null)
			{
				// The base name is this type's namespace plus .Resources, while the assembly comes
				// from the concrete resolver's runtime type via GetType().
				m_ResourceManager = new ResourceManager(typeof(HTMLTBLRCELLResourceResolverBase).Namespace + ".Resources", GetType().Assembly);
			}
			
			return m_ResourceManager;
        }
	}

	internal sealed class HTMLTBLRCELLidIsSDControlResolver : HTMLTBLRCELLResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion
		
		#region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	internal sealed class HTMLTBLRCELLIsAbstractLayoutControlResolver : HTMLTBLRCELLResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion
		
		#region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
