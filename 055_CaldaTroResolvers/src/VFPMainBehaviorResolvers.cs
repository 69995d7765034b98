/*
 * Holds three resolvers for main-program behaviour properties, all of them always hidden. The
 * MAIN_GEN and IS_WEB_GEN resolvers supply a constant default of true. The DBMS resolver
 * implements only IVisibleResolver and gives no default. None reads the property bag, so each
 * returns null from GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//--------------------------------------------------------------------------------
	internal sealed class VFPMAIN_GENResolver : VFPResourceResolverBase, IDefaultResolver,
                                                           IVisibleResolver
	{
		/// <summary>
		/// The true return goes with the constant value, and no branch leaves this default
		/// unresolved.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPMAIN_DBMSResolver : VFPResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPIS_WEB_GENResolver : VFPResourceResolverBase, IDefaultResolver,
                                                           IVisibleResolver
	{
		/// <summary>
		/// IS_WEB_GEN is the property that the presentation resolvers test with TypedCompare to
		/// pick defaults, visibility and applicability.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
